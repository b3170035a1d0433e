namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// <para>Defines the percentage of time a time series is in good quality in a Interval</para>
    /// </summary>
    public class PercentGoodEngine : DurationGoodEngine
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PercentGoodEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public PercentGoodEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            // Values after the last timestamp
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Double;

            // Adds the span from the last quality change up to the next boundary. Moving
            // LastQualityTimestamp forward keeps the next interval from counting that span again.
            if (this.LastQualityTimestamp != null)
            {
                this.TimeCounter += this.NextTimestamp - this.LastQualityTimestamp.Value;
                this.LastQualityTimestamp = this.NextTimestamp;
            }

            // The quality is always good, even when nothing was received.
            this.Value.Value.Quality = StatusCodes.GoodCode;

            // For example, 45 s counted over a 60 s interval gives 75.0.
            this.Value.Value.Value = this.TimeCounter.TotalMilliseconds / this.Interval.TotalMilliseconds * 100.0;

            yield return this.Value;

            // Runs only when the enumerator is advanced past the yielded value.
            this.TimeCounter = TimeSpan.Zero;
        }

        protected override ValidDataTypes ValidDataType
        {
            get
            {
                return ValidDataTypes.AnyType;
            }
        }
    }
}
