/*
 * Holds a server name, a volume name and a storage type as a plain int, all as public serialized
 * properties.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class StorageTypeData
  {
    [DataMember]
    public string Server { get; set; }

    [DataMember]
    public string Volume { get; set; }

    [DataMember]
    public int StorageType { get; set; }
  }
}
