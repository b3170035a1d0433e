using System;
using Melvonor.Epm.Common;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Period of a deprecated query mode: a fixed interval from StartTime to EndTime when
    /// PeriodType is None, otherwise the last Count periods of PeriodType.
    /// </summary>
    [Serializable]
    public class PeriodDeprecated
    {
        public PeriodTypeDeprecated PeriodType { get; set; }

        public short Count { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Converts to the current period; PeriodTypeDeprecated keeps PeriodType's numbers.
        /// </summary>
        public DatasetPeriod ToDatasetPeriod()
        {
            if (PeriodType == PeriodTypeDeprecated.None)
            {
                return new TimeInterval(StartTime, EndTime);
            }

            return new RecentPeriod(Count, (Common.PeriodType)PeriodType);
        }
    }
}
