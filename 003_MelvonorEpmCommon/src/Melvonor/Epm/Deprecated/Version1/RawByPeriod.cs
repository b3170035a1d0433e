/*
 * Holds the bound values flag and the period of a raw read, serialized by data contract in member
 * order. Its history read details come from its converted dataset mode and its own Period.
 */
using System.Runtime.Serialization;
using Melvonor.Epm.Common;

namespace Melvonor.Epm.Deprecated.Version1
{
    /// <summary>
    /// Version1 mode reading the raw values of a period.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class RawByPeriod : DatasetModeDeprecated
    {
        [DataMember(Order = 0)]
        public bool BoundValues { get; set; }

        [DataMember(Order = 1)]
        public DatasetPeriod Period { get; set; }

        public override HistoryReadDetails HistoryReadDetails
        {
            get { return this.ToDatasetMode().ToHistoryReadDetails(Period); }
        }

        public override object Clone()
        {
            // The copy is shallow, so the clone shares the Period object.
            return MemberwiseClone();
        }
    }
}
