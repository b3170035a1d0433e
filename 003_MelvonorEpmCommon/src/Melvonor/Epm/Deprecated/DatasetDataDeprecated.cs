using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Dataset of the v1.0 dataset and chart format: one mode shared by all fields.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class DatasetDataDeprecated
    {
        [DataMember(Order = 0)]
        public List<Version1.DatasetField> Fields { get; set; } = new List<Version1.DatasetField>();

        [DataMember(Order = 1)]
        public Version1.DatasetModeDeprecated Mode { get; set; }
    }
}
