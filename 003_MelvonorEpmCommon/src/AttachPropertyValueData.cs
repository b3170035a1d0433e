/*
 * Pairs a property id with the id of the object it applies to and the Variant value for it. It is
 * a plain settable holder with no serialization attributes.
 */
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
  public class AttachPropertyValueData
  {
    public AttachPropertyValueData()
    {
    }

    public AttachPropertyValueData(EpmNodeId propertyId, EpmNodeId objectId, Variant value)
    {
      PropertyId = propertyId;
      ObjectId = objectId;
      Value = value;
    }

    public EpmNodeId PropertyId { get; set; }

    public EpmNodeId ObjectId { get; set; }

    public Variant Value { get; set; }
  }
}
