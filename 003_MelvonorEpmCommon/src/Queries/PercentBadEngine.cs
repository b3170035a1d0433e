namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the percentage of time a time series is in bad quality in a Interval
    /// </summary>
    public class PercentBadEngine : DurationBadEngine
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PercentBadEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public PercentBadEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Double;

            // The quality is always good, even when nothing was received.
            this.Value.Value.Quality = StatusCodes.GoodCode;

            // BadDurationTime must be in milliseconds to match the divisor. For example, 15000
            // over a 60 s interval gives 25.0.
            this.Value.Value.Value = this.BadDurationTime / this.Interval.TotalMilliseconds * 100.0;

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
