/*
 * Holds the aggregate type, sampling interval and period of a calculate read, serialized by data
 * contract in member order. Its history read details are built from its converted dataset mode
 * together with its own Period.
 */
using System;
using System.Runtime.Serialization;
using Melvonor.Epm.Common;

namespace Melvonor.Epm.Deprecated.Version1
{
    /// <summary>
    /// Version1 calculate mode: one aggregate value per sampling interval of the period.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class CalculateMode : DatasetModeDeprecated
    {
        [DataMember(Order = 0)]
        public AggregateType CalculateType { get; set; }

        [DataMember(Order = 1)]
        public TimeSpan SampleInterval { get; set; } = DefaultTimeSpan;

        [DataMember(Order = 2)]
        public DatasetPeriod Period { get; set; }

        public override HistoryReadDetails HistoryReadDetails
        {
            // Built anew on every get; nothing is cached.
            get { return this.ToDatasetMode().ToHistoryReadDetails(Period); }
        }

        public override object Clone()
        {
            // The copy is shallow, so the clone shares the same Period object with the original.
            return MemberwiseClone();
        }
    }
}
