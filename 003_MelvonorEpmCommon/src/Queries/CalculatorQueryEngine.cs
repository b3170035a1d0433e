namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Base of the engines that compute one aggregate per processing interval from raw values given
    /// in time order. The caller hands in each raw value with AddValue and then calls Finish; every
    /// result is raised as a copy through ValueCalculated before the next one is produced.
    /// </summary>
    public abstract class CalculatorQueryEngine
    {
        private readonly EpmNodeId m_identity;
        private readonly DateTime m_start;
        private readonly DateTime m_end;
        private readonly TimeSpan m_interval;
        private readonly QueryDataValue m_value = new QueryDataValue();

        private DateTime m_currentTimestamp;
        private DateTime? m_firstTimestamp;
        private DateTime? m_lastTimestamp;
        private QueryDataValue m_valueBeforeInterval;
        private QueryDataValue m_lastGoodValueBeforeInterval;
        private bool m_startBoundSaved;
        private bool m_isFinished;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatorQueryEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity, given to every result.</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        protected CalculatorQueryEngine(EpmNodeId identity, ReadProcessedDetails details)
        {
            if (details == null)
            {
                throw new ArgumentNullException("details");
            }

            m_identity = identity;
            m_start = details.StartTime;
            m_end = details.EndTime;
            m_interval = TimeSpan.FromMilliseconds(details.ProcessingInterval);
            m_currentTimestamp = m_start;
        }

        #region Public Members

        /// <summary>
        /// Raised once per result, with a TagValue of its own that later results do not change.
        /// </summary>
        public event EventHandler<QueryEngineEventArgs> ValueCalculated;

        /// <summary>
        /// Hands in the next raw value. A value before the start is a bound value, one inside
        /// [start, end) belongs to an interval, and the first one at or after the end closes the
        /// data. Values of a type the engine does not take, and values after the data closed, are
        /// left out.
        /// </summary>
        public void AddValue(TagValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (m_isFinished || !IsValidDataType(value.TagType))
            {
                return;
            }

            QueryDataValue newValue = new QueryDataValue(value.Value, value.TagType);
            DateTime timestamp = newValue.Value.SourceTimestamp;

            if (timestamp < m_start && !SupportBoundValues)
            {
                return;
            }

            if (m_firstTimestamp == null)
            {
                m_firstTimestamp = timestamp;
            }

            m_lastTimestamp = timestamp;

            if (timestamp < m_start)
            {
                m_valueBeforeInterval = newValue;

                if (IsGoodNumericValue(newValue))
                {
                    m_lastGoodValueBeforeInterval = newValue;
                }

                OnBeforeIntervalValueReceived();
                return;
            }

            SaveStartBoundValue();
            Publish(timestamp < m_end ? AddIntervalValue(newValue) : OnAfterIntervalValueReceived(newValue));
        }

        /// <summary>
        /// Tells the engine that no more values come, so the intervals still open are produced.
        /// </summary>
        public void Finish()
        {
            if (m_isFinished)
            {
                return;
            }

            SaveStartBoundValue();
            Publish(OnAfterIntervalValueReceived(null));
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// The one output value that each Flush fills and yields.
        /// </summary>
        protected QueryDataValue Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// The start of the current interval.
        /// </summary>
        protected DateTime CurrentTimestamp
        {
            get { return m_currentTimestamp; }
        }

        /// <summary>
        /// The end of the current interval and start of the next; the last interval ends at End,
        /// and a processing interval of 0 makes one interval from the start to End.
        /// </summary>
        protected DateTime NextTimestamp
        {
            get
            {
                DateTime next = m_currentTimestamp.Add(m_interval);
                return m_interval > TimeSpan.Zero && next < m_end ? next : m_end;
            }
        }

        protected DateTime End
        {
            get { return m_end; }
        }

        /// <summary>
        /// The length of the current interval.
        /// </summary>
        protected TimeSpan Interval
        {
            get { return NextTimestamp - m_currentTimestamp; }
        }

        /// <summary>
        /// True when a value at or before the start of the current interval was received.
        /// </summary>
        protected bool HaveStartBoundingValue
        {
            get { return m_firstTimestamp != null && m_firstTimestamp.Value <= m_currentTimestamp; }
        }

        /// <summary>
        /// True when a value at or after the end of the current interval was received.
        /// </summary>
        protected bool HaveEndBoundingValue
        {
            get { return m_lastTimestamp != null && m_lastTimestamp.Value >= NextTimestamp; }
        }

        /// <summary>
        /// Once set, the engine takes no more values.
        /// </summary>
        protected bool IsFinished
        {
            get { return m_isFinished; }
            set { m_isFinished = value; }
        }

        /// <summary>
        /// The last value received before the start, whatever its quality.
        /// </summary>
        protected QueryDataValue ValueBeforeInterval
        {
            get { return m_valueBeforeInterval; }
        }

        /// <summary>
        /// The last good, valid value received before the start.
        /// </summary>
        protected QueryDataValue LastGoodValueBeforeInterval
        {
            get { return m_lastGoodValueBeforeInterval; }
        }

        /// <summary>
        /// True when the engine takes the values before the start and after the end.
        /// </summary>
        protected virtual bool SupportBoundValues
        {
            get { return false; }
        }

        /// <summary>
        /// True when the bound values the engine takes also count as data: the last value before
        /// the start goes to the first interval and the value after the end to the last one.
        /// </summary>
        protected virtual bool SaveBoundValues
        {
            get { return true; }
        }

        /// <summary>
        /// True when every interval gives a result. When false, intervals without values are
        /// skipped.
        /// </summary>
        protected virtual bool GenerateAllValues
        {
            get { return true; }
        }

        protected abstract ValidDataTypes ValidDataType { get; }

        /// <summary>
        /// Takes a value of the current interval.
        /// </summary>
        protected abstract void OnValueChanged(QueryDataValue value);

        /// <summary>
        /// Fills and yields the result(s) of the current interval, then gets ready for the next.
        /// </summary>
        protected abstract IEnumerable<QueryDataValue> Flush();

        /// <summary>
        /// Called after ValueBeforeInterval has been set.
        /// </summary>
        protected virtual void OnBeforeIntervalValueReceived()
        {
        }

        /// <summary>
        /// Called with the first value at or after the end, then with null at the end of data.
        /// Produces the intervals still open and finishes the engine.
        /// </summary>
        protected virtual IEnumerable<QueryDataValue> OnAfterIntervalValueReceived(QueryDataValue value)
        {
            if (value != null && SupportBoundValues && SaveBoundValues)
            {
                OnValueChanged(value);
            }

            foreach (QueryDataValue result in FindNextTimestamp(m_end))
            {
                yield return result;
            }

            IsFinished = true;
        }

        /// <summary>
        /// A value at or past NextTimestamp first closes the pending intervals; then the value goes
        /// to OnValueChanged.
        /// </summary>
        protected virtual IEnumerable<QueryDataValue> AddIntervalValue(QueryDataValue newValue)
        {
            if (newValue.Value.SourceTimestamp >= NextTimestamp)
            {
                foreach (QueryDataValue result in FindNextTimestamp(newValue.Value.SourceTimestamp))
                {
                    yield return result;
                }
            }

            OnValueChanged(newValue);
        }

        /// <summary>
        /// Flushes every interval that ends at or before upTo and moves CurrentTimestamp on.
        /// </summary>
        protected IEnumerable<QueryDataValue> FindNextTimestamp(DateTime upTo)
        {
            while (m_currentTimestamp < m_end && NextTimestamp <= upTo)
            {
                foreach (QueryDataValue result in Flush())
                {
                    yield return result;
                }

                m_currentTimestamp = NextTimestamp;

                while (!GenerateAllValues && m_currentTimestamp < m_end && NextTimestamp <= upTo)
                {
                    m_currentTimestamp = NextTimestamp;
                }
            }
        }

        /// <summary>
        /// A value is valid when it is neither null nor NaN.
        /// </summary>
        protected static bool IsValidValue(object value)
        {
            if (value == null)
            {
                return false;
            }

            if (value is double)
            {
                return !double.IsNaN((double)value);
            }

            if (value is float)
            {
                return !float.IsNaN((float)value);
            }

            return true;
        }

        /// <summary>
        /// True for a value of good quality holding a valid value.
        /// </summary>
        protected static bool IsGoodNumericValue(QueryDataValue value)
        {
            return value != null && StatusCode.IsGood(value.Value.Quality) && IsValidValue(value.Value.Value);
        }

        /// <summary>
        /// True for a missing value, a value that is not good or an invalid value.
        /// </summary>
        protected static bool IsBadNumericValue(QueryDataValue value)
        {
            return !IsGoodNumericValue(value);
        }

        /// <summary>
        /// The value as a double; a boolean gives 0 or 1.
        /// </summary>
        protected static double GetValue(QueryDataValue value)
        {
            return Convert.ToDouble(value.Value.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Compares the values as doubles, so booleans compare as 0 and 1.
        /// </summary>
        protected static int Compare(QueryDataValue first, QueryDataValue second)
        {
            return GetValue(first).CompareTo(GetValue(second));
        }

        #endregion

        #region Private Members

        private bool IsValidDataType(TagType valueType)
        {
            ValidDataTypes valid = ValidDataType;

            if ((valid & ValidDataTypes.AnyType) != 0)
            {
                return true;
            }

            if ((valid & ValidDataTypes.Boolean) != 0 && valueType == TagType.Bit)
            {
                return true;
            }

            return (valid & ValidDataTypes.Numeric) != 0
                && (valueType == TagType.Int || valueType == TagType.UInt || valueType == TagType.Float || valueType == TagType.Double);
        }

        /// <summary>
        /// Hands the last value before the start to the first interval once, when the engine saves
        /// its bound values.
        /// </summary>
        private void SaveStartBoundValue()
        {
            if (m_startBoundSaved)
            {
                return;
            }

            m_startBoundSaved = true;

            if (m_valueBeforeInterval != null && SupportBoundValues && SaveBoundValues)
            {
                OnValueChanged(m_valueBeforeInterval);
            }
        }

        /// <summary>
        /// Runs the results through and raises each as a copy before asking for the next, because
        /// Flush reuses Value and resets its state only once the next one is asked for.
        /// </summary>
        private void Publish(IEnumerable<QueryDataValue> results)
        {
            foreach (QueryDataValue result in results)
            {
                EventHandler<QueryEngineEventArgs> handler = ValueCalculated;

                if (handler != null)
                {
                    handler(this, new QueryEngineEventArgs(new TagValue(m_identity, result.ValueType, (DataValue)result.Value.Clone())));
                }
            }
        }

        #endregion
    }
}
