namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the time, in milliseconds, a time series is in good quality in a Interval.
    /// </summary>
    public class DurationGoodEngine : CalculatorQueryEngine
    {
        private TimeSpan m_timeCounter;
        private DateTime? m_lastQualityTimestamp;

        /// <summary>
        /// Initializes a new instance of the <see cref="DurationGoodEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public DurationGoodEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// The good time of the current interval counted so far, without the run still open.
        /// </summary>
        protected TimeSpan TimeCounter
        {
            get { return this.m_timeCounter; }
            set { this.m_timeCounter = value; }
        }

        /// <summary>
        /// The start of the open good run, or null while the quality is not good.
        /// </summary>
        protected DateTime? LastQualityTimestamp
        {
            get { return this.m_lastQualityTimestamp; }
            set { this.m_lastQualityTimestamp = value; }
        }

        /// <summary>
        /// A good value before the start opens a good run at the start.
        /// </summary>
        protected override void OnBeforeIntervalValueReceived()
        {
            this.m_lastQualityTimestamp = StatusCode.IsGood(this.ValueBeforeInterval.Value.Quality) ? this.CurrentTimestamp : (DateTime?)null;
        }

        /// <summary>
        /// A good value opens a good run; a value that is not good closes the open one.
        /// </summary>
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (!StatusCode.IsGood(value.Value.Quality))
            {
                if (this.m_lastQualityTimestamp != null)
                {
                    this.m_timeCounter += value.Value.SourceTimestamp - this.m_lastQualityTimestamp.Value;
                    this.m_lastQualityTimestamp = null;
                }
            }
            else if (this.m_lastQualityTimestamp == null)
            {
                this.m_lastQualityTimestamp = value.Value.SourceTimestamp;
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Double;

            // The open good run counts up to the next boundary, where it goes on.
            if (this.m_lastQualityTimestamp != null)
            {
                this.m_timeCounter += this.NextTimestamp - this.m_lastQualityTimestamp.Value;
                this.m_lastQualityTimestamp = this.NextTimestamp;
            }

            // The quality is always good, even when nothing was received.
            this.Value.Value.Quality = StatusCodes.GoodCode;
            this.Value.Value.Value = this.m_timeCounter.TotalMilliseconds;

            yield return this.Value;

            // Runs only when the enumerator is advanced past the yielded value.
            this.m_timeCounter = TimeSpan.Zero;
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
