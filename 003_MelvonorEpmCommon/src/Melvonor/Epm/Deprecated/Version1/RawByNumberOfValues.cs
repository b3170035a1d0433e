using System;
using System.Runtime.Serialization;
using Melvonor.Epm.Common;

namespace Melvonor.Epm.Deprecated.Version1
{
    /// <summary>
    /// Version1 mode reading a number of raw values from a start time.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class RawByNumberOfValues : DatasetModeDeprecated
    {
        [DataMember(Order = 0)]
        public DateTime StartTime { get; set; }

        [DataMember(Order = 1)]
        public int ValuesPerField { get; set; }

        [DataMember(Order = 2)]
        public bool BoundValues { get; set; }

        /// <summary>
        /// The read needs no period.
        /// </summary>
        public override HistoryReadDetails HistoryReadDetails
        {
            get { return this.ToDatasetMode().ToHistoryReadDetails(null); }
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }
    }
}
