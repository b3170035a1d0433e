/*
 * Finds the smallest good numeric sample in an interval and reports it with that sample's own
 * source and server timestamps. OnValueChanged keeps a clone of the lowest sample so far and
 * records skipped samples. Flush turns that state into one result and afterwards resets both
 * fields, so each interval starts empty. The reset after the yield runs only when the caller
 * continues past the yielded value.
 */
namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///  Define a query engine that returns that minimum value in an Interval.
    /// </summary>
    public class MinActualTimeQueryEngine : CalculatorQueryEngine
    {
        private QueryDataValue m_minValue;

        /// <summary>
        /// Becomes true when any sample fails the good-numeric test; it is cleared only at the end
        /// of Flush.
        /// </summary>
        private bool m_hasIgnoredValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="MinActualTimeQueryEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public MinActualTimeQueryEngine(EpmNodeId identity, ReadProcessedDetails details)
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

            // Because the comparison is strict, equal minima keep the first one seen: for 4 at t1,
            // 2 at t2 and 2 at t3, the result carries the timestamps of t2.
            if (this.m_minValue == null || GetValue(value) < GetValue(this.m_minValue))
            {
                this.m_minValue = value.Clone();
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            if (this.m_minValue != null)
            {
                this.Value.Value.SourceTimestamp = this.m_minValue.Value.SourceTimestamp;
                this.Value.Value.ServerTimestamp = this.m_minValue.Value.ServerTimestamp;
                this.Value.ValueType = this.m_minValue.ValueType;

                // A minimum found among partly skipped samples is reported as UncertainSubnormal
                // rather than Good.
                this.Value.Value.Quality = this.m_hasIgnoredValues ? StatusCodes.UncertainSubnormal : StatusCodes.GoodCode;
                this.Value.Value.Value = this.m_minValue.Value.Value;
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

            this.m_minValue = null;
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
