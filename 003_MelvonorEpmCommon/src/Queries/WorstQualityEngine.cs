/*
 * Finds the worst quality among the values received in each interval and reports that status code
 * as an int with good quality. OnValueChanged folds each value's quality into m_worstQuality
 * through GetWorstQuality. Flush stamps Value with the current timestamp, yields it and clears the
 * stored quality. Only the quality is read, so values of any data type are accepted.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common.Queries
{
    public class WorstQualityEngine : CalculatorQueryEngine
    {
        /// <summary>
        /// Null until a value arrives in the interval, in which case Flush reports BadNoData
        /// instead of a code.
        /// </summary>
        private StatusCode? m_worstQuality;
        public WorstQualityEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw (new ArgumentNullException("value"));
            }

            if (m_worstQuality.HasValue)
            {
                m_worstQuality = GetWorstQuality(m_worstQuality.Value, value.Value.Quality);                
            }
            else
            {
                m_worstQuality = value.Value.Quality;
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            Value.Value.SourceTimestamp = CurrentTimestamp;
            Value.Value.ServerTimestamp = CurrentTimestamp;
            Value.ValueType = TagType.Int;

            if (m_worstQuality.HasValue)
            {
                Value.Value.Quality = StatusCodes.GoodCode;
                Value.Value.Value = (int)m_worstQuality.Value.Code;
            }
            else
            {
                Value.Value.Quality = StatusCodes.BadNoData;
                Value.Value.Value = null;
            }

            yield return Value;
            // Cleared only once the caller moves past the yielded value.
            m_worstQuality = null;
        }

        /// <summary>
        /// Ranks bad above uncertain above good and keeps the first argument on a tie, so with the
        /// stored worst passed first, the earliest bad code seen is kept. For example, good then
        /// uncertain gives uncertain, then bad gives bad, and a later different bad code is
        /// ignored.
        /// </summary>
        protected virtual StatusCode GetWorstQuality(StatusCode statusCode1, StatusCode statusCode2)
        {
            if(StatusCode.IsBad(statusCode1))
            {
                return statusCode1;
            }
            
            if (StatusCode.IsBad(statusCode2))
            {
                return statusCode2;
            }

            if (StatusCode.IsUncertain(statusCode1))
            {
                return statusCode1;
            }

            if (StatusCode.IsUncertain(statusCode2))
            {
                return statusCode2;
            }

            return statusCode1;
        }

        protected override ValidDataTypes ValidDataType
        {
            get 
            {
                return ValidDataTypes.AnyType;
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
