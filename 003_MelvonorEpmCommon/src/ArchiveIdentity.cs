/*
 * Wraps a single node id as a data contract; the Identity property itself is the serialized
 * member.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class ArchiveIdentity
  {
    [DataMember]
    public EpmNodeId Identity { get; set; }

    public ArchiveIdentity()
    {
    }

    public ArchiveIdentity(EpmNodeId identity)
    {
      Identity = identity;
    }
  }
}
