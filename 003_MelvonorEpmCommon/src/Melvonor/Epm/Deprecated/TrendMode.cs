/*
 * Holds a trend mode as earlier versions stored it with the XmlSerializer, and turns it into the
 * Version1 trend mode.
 */
using System;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Deprecated trend mode.
    /// </summary>
    [Serializable]
    public class TrendMode : QueryMode
    {
        /// <summary>
        /// Sampling interval in ticks.
        /// </summary>
        public long SampleIntervalTicks { get; set; }

        public PeriodDeprecated Period { get; set; }

        public override Version1.DatasetModeDeprecated ToDatasetMode()
        {
            // The tick count becomes a TimeSpan; a null Period throws here when converted.
            return new Version1.TrendMode
            {
                SampleInterval = new TimeSpan(SampleIntervalTicks),
                Period = Period.ToDatasetPeriod()
            };
        }
    }
}
