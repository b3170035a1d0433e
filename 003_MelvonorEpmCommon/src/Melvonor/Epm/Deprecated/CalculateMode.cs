using System;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Deprecated calculate mode: one aggregate value per sampling interval.
    /// </summary>
    [Serializable]
    public class CalculateMode : QueryMode
    {
        public AggregateTypeDeprecated CalculateType { get; set; }

        /// <summary>
        /// Sampling interval in ticks.
        /// </summary>
        public long SampleIntervalTicks { get; set; }

        public PeriodDeprecated Period { get; set; }

        /// <summary>
        /// AggregateTypeDeprecated keeps AggregateType's numbers.
        /// </summary>
        public override Version1.DatasetModeDeprecated ToDatasetMode()
        {
            return new Version1.CalculateMode
            {
                CalculateType = (AggregateType)CalculateType,
                SampleInterval = new TimeSpan(SampleIntervalTicks),
                Period = Period.ToDatasetPeriod()
            };
        }
    }
}
