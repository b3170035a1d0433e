/*
 * Holds a node id, a name and a default Variant for a property being attached. All three are
 * settable, and there are no serialization attributes.
 */
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
  public class AttachPropertyData
  {
    public AttachPropertyData()
    {
    }

    public AttachPropertyData(EpmNodeId identity, string name, Variant defaultValue)
    {
      Identity = identity;
      Name = name;
      DefaultValue = defaultValue;
    }

    public EpmNodeId Identity { get; set; }
    public string Name { get; set; }
    public Variant DefaultValue { get; set; }
  }
}
