/*
 * Finds the largest good numeric sample in an interval and reports it with that sample's own
 * timestamps. OnValueChanged keeps a clone of the current maximum and records whether any sample
 * was skipped. Flush builds the single result from that state and then clears both fields for the
 * next interval. The reset after the yield runs only once the caller moves past the yielded value.
 */
namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///  Define a query engine that returns that maximum value in an Interval.
    /// </summary>
    public class MaxActualTimeQueryEngine : CalculatorQueryEngine
    {
        private QueryDataValue m_maxValue;

        /// <summary>
        /// Set when any sample fails the good-numeric test; it turns the quality of a found maximum
        /// into UncertainSubnormal.
        /// </summary>
        private bool m_hasIgnoredValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaxActualTimeQueryEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public MaxActualTimeQueryEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (!IsGoodNumericValue(value))
            {
                this.m_hasIgnoredValues = true;
                return;
            }

            // The strict comparison keeps the earliest of equal maxima: for 5 at t1, 7 at t2 and 7
            // at t3, the stored sample is the one at t2.
            if (this.m_maxValue == null || GetValue(value) > GetValue(this.m_maxValue))
            {
                this.m_maxValue = value.Clone();
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            if (this.m_maxValue != null)
            {
                this.Value.Value.SourceTimestamp = this.m_maxValue.Value.SourceTimestamp;
                this.Value.Value.ServerTimestamp = this.m_maxValue.Value.ServerTimestamp;
                this.Value.ValueType = this.m_maxValue.ValueType;

                // A single skipped sample lowers the result's quality even though the maximum
                // itself was good.
                this.Value.Value.Quality = this.m_hasIgnoredValues ? StatusCodes.UncertainSubnormal : StatusCodes.GoodCode;
                this.Value.Value.Value = this.m_maxValue.Value.Value;
            }
            else
            {
                // No values received
                this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
                this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
                this.Value.Value.Quality = StatusCodes.BadNoData;
                this.Value.Value.Value = null;
            }

            yield return this.Value;

            this.m_maxValue = null;
            this.m_hasIgnoredValues = false;
        }

        protected override ValidDataTypes ValidDataType
        {
            get
            {
                return ValidDataTypes.Numeric;
            }
        }
    }
}
