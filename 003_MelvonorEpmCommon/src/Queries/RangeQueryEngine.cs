/*
 * Computes the spread between the largest and smallest good numeric samples of an interval.
 * OnValueChanged widens the two bounds as samples arrive and records skipped ones. Flush reports
 * bigger minus smaller as a Double stamped with the interval timestamp, then clears all three
 * fields for the next interval.
 */
namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///  Define a query engine that returns the difference between the maximum and minimum values in an Interval.
    /// </summary>
    public class RangeQueryEngine : CalculatorQueryEngine
    {
        /// <summary>
        /// Both bounds start as the same clone of the first good sample and separate only when a
        /// later sample lies outside them.
        /// </summary>
        private QueryDataValue m_smaller;
        private QueryDataValue m_bigger;
        private bool m_hasIgnoredValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="RangeQueryEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public RangeQueryEngine(EpmNodeId identity, ReadProcessedDetails details)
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

            if (this.m_smaller == null)
            {
                // First timestamp
                this.m_smaller = value.Clone();
                this.m_bigger = this.m_smaller;
                return;
            }

            // A new maximum cannot also be a new minimum, because smaller never exceeds bigger, so
            // returning here skips no check.
            if (GetValue(value) > GetValue(this.m_bigger))
            {
                this.m_bigger = value.Clone();
                return;
            }

            if (GetValue(value) < GetValue(this.m_smaller))
            {
                this.m_smaller = value.Clone();
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Double;

            if (this.m_smaller != null)
            {
                // Skipped samples make the range UncertainSubnormal even though the bounds
                // themselves are good.
                this.Value.Value.Quality = this.m_hasIgnoredValues ? StatusCodes.UncertainSubnormal : StatusCodes.GoodCode;

                // If both fields still hold the first clone, no sample moved a bound, as with a
                // single sample or repeated 5s, and the result is 0.0. Otherwise, a first 5
                // followed by 3 and 9 gives 9 - 3 = 6.
                if (this.m_smaller == this.m_bigger)
                {
                    this.Value.Value.Value = 0.0;
                }
                else
                {
                    this.Value.Value.Value = GetValue(this.m_bigger) - GetValue(this.m_smaller);
                }
            }
            else
            {
                // No values received
                this.Value.Value.Quality = StatusCodes.BadNoData;
                this.Value.Value.Value = null;
            }

            yield return this.Value;

            this.m_smaller = null;
            this.m_bigger = null;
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
