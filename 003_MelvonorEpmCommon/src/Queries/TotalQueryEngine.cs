/*
 * Adds up the numeric values received in each interval and reports the sum as a double.
 * OnValueChanged grows a running total and flags any bad value. Flush stamps Value with the
 * current timestamp, sets either the sum or a bad quality, yields it, and then clears the total
 * and the flag for the next interval.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common.Queries
{
    public class TotalQueryEngine : CalculatorQueryEngine
    {
        private QueryDataValue m_lastValue;
        /// <summary>
        /// Null until a good value is summed in the current interval, so an empty interval can be
        /// told apart from a sum of zero.
        /// </summary>
        private double? m_total;
        private bool m_hasBadValue;

        public TotalQueryEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        protected override void OnBeforeIntervalValueReceived()
        {
            m_lastValue = ValueBeforeInterval;
        }

        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw (new ArgumentNullException("value"));
            }

            // Keeps the latest value, even a bad one, so Flush can test it when no good value was
            // summed.
            m_lastValue = value.Clone();

            if (IsBadNumericValue(value))
            {
                m_hasBadValue = true;
            }
            else if (!m_hasBadValue)
            {
                if (!m_total.HasValue)
                {
                    m_total = 0;
                }

                m_total = m_total + GetValue(value);
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            Value.Value.SourceTimestamp = CurrentTimestamp;
            Value.Value.ServerTimestamp = CurrentTimestamp;
            Value.ValueType = TagType.Double;

            if ((!HaveStartBoundingValue && !m_total.HasValue) || m_hasBadValue)
            {
                Value.Value.Value = null;
                Value.Value.Quality = StatusCodes.BadCode;
            }
            else if (!m_total.HasValue)
            {
                // Nothing was summed but a start bound exists, so a good end bound gives a total
                // of 0 and anything else gives bad.
                if(!HaveEndBoundingValue || IsBadNumericValue(m_lastValue))
                {
                    Value.Value.Value = null;
                    Value.Value.Quality = StatusCodes.BadCode; 
                }
                else //we don't have any value in the interval but a good end bound, set total to zero
                {
                    Value.Value.Value = 0d;
                    Value.Value.Quality = StatusCodes.GoodCode;
                }
            }
            else
            {
                Value.Value.Value = m_total;
                Value.Value.Quality = StatusCodes.GoodCode;
            }

            yield return Value;
            // This reset runs only once the caller moves past the yielded value.
            m_total = null;
            m_hasBadValue = false;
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

        protected override ValidDataTypes ValidDataType
        {
            get
            {
                return ValidDataTypes.Numeric;
            }
        }
    }
}
