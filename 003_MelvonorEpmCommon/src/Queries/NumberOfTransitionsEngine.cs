/*
 * Counts how often a numeric or boolean signal changes value within an interval, comparing each
 * good sample with the previous good one as a whole number. OnBeforeIntervalValueReceived seeds
 * that comparison from the last good value before the interval. OnValueChanged counts changes and
 * records bad samples. Flush reports the count with a quality that depends on bad samples and
 * missing bounds. The last good value carries over between intervals, so a change right at a
 * boundary is counted in the later interval.
 */
namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public class NumberOfTransitionsEngine : CalculatorQueryEngine
    {
        /// <summary>
        /// Holds the last good value converted to long; bad samples leave it untouched, so the
        /// sequence 0, bad, 1 still counts one transition.
        /// </summary>
        private long? m_lastTransition;
        /// <summary>
        /// Only its nullness is read: a non-null value means the most recent sample was bad.
        /// </summary>
        private DateTime? m_lastBadTimestamp;
        private bool m_foundBadValue;
        private int m_numberOfTransitions;

        /// <summary>
        /// Initializes a new instance of the <see cref="NumberOfTransitionsEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public NumberOfTransitionsEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        private bool TestBadQuality(IEpmDataValue newValue)
        {
            if (!StatusCode.IsGood(newValue.Quality) || !IsValidValue(newValue.Value))
            {
                this.m_lastBadTimestamp = newValue.SourceTimestamp;
                this.m_foundBadValue = true;
                return true;
            }

            return false;
        }

        protected override void OnBeforeIntervalValueReceived()
        {
            // The sample just before the interval may itself be bad, and that alone marks the
            // interval uncertain.
            this.TestBadQuality(this.ValueBeforeInterval.Value);

            if (this.LastGoodValueBeforeInterval == null)
            {
                return;
            }

            // Convert.ToInt64 maps true to 1 and false to 0 and rounds doubles to the nearest
            // integer, so 0.2 followed by 0.4 is not a transition.
            this.m_lastTransition = Convert.ToInt64(
                this.LastGoodValueBeforeInterval.Value.Value,
                CultureInfo.CurrentCulture);
        }

        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (this.TestBadQuality(value.Value))
            {
                return;
            }

            this.m_lastBadTimestamp = null;
            long currentValue = Convert.ToInt64(value.Value.Value, CultureInfo.CurrentCulture);

            if (this.m_lastTransition == null)
            {
                this.m_lastTransition = currentValue;
                return;
            }

            if (currentValue != this.m_lastTransition)
            {
                ++this.m_numberOfTransitions;
                this.m_lastTransition = currentValue;
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Int;

            // BadNoData is chosen only when there is no start bound and no good value has ever
            // been seen, because the stored last value survives earlier flushes.
            if (!this.HaveStartBoundingValue && this.m_lastTransition == null)
            {
                this.Value.Value.Quality = StatusCodes.BadNoData;
                this.Value.Value.Value = null;
            }
            else
            {
                this.Value.Value.Quality = this.m_foundBadValue || !this.HaveEndBoundingValue || !this.HaveStartBoundingValue 
                    ? StatusCodes.UncertainCode 
                    : StatusCodes.GoodCode;

                this.Value.Value.Value = this.m_numberOfTransitions;
            }

            yield return this.Value;

            this.m_numberOfTransitions = 0;

            // If the interval ended on a bad sample, the flag stays set, so the next interval also
            // reports Uncertain.
            if (this.m_lastBadTimestamp == null)
            {
                this.m_foundBadValue = false;
            }
        }

        protected override ValidDataTypes ValidDataType
        {
            get
            {
                return ValidDataTypes.Numeric | ValidDataTypes.Boolean;
            }
        }

        protected override bool SupportBoundValues
        {
            get
            {
                return true;
            }
        }

        protected override bool SaveBoundValues
        {
            get
            {
                return false;
            }
        }
    }
}
