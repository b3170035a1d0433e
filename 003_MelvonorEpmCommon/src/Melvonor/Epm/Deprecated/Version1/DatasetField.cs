using System.Runtime.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Deprecated.Version1
{
    /// <summary>
    /// Field of a deprecated dataset or query: only the node it reads.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class DatasetField
    {
        [DataMember]
        public NodeIdentifier Identity { get; set; }
    }
}
