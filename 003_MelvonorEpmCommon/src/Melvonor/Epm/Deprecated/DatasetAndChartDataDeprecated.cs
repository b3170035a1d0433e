using System.Runtime.Serialization;
using Melvonor.Epm.Common;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Dataset and chart data written with the tag "Melvonor Plant Manager Dataset And Chart Data v1.0".
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class DatasetAndChartDataDeprecated
    {
        [DataMember(Order = 0)]
        public DatasetDataDeprecated Dataset { get; set; }

        [DataMember(Order = 1)]
        public string Chart { get; set; }

        public static DatasetAndChartDataDeprecated FromXml(string xml)
        {
            return DataContractXmlHelper.FromXml<DatasetAndChartDataDeprecated>(xml);
        }
    }
}
