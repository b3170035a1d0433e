namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the time, in milliseconds, a time series is in bad quality in a Interval.
    /// </summary>
    public class DurationBadEngine : CalculatorQueryEngine
    {
        private TimeSpan m_timeCounter;
        private DateTime? m_badSince;

        /// <summary>
        /// Initializes a new instance of the <see cref="DurationBadEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public DurationBadEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// The bad time of the current interval from the runs already closed.
        /// </summary>
        protected TimeSpan TimeCounter
        {
            get { return this.m_timeCounter; }
            set { this.m_timeCounter = value; }
        }

        /// <summary>
        /// The bad time of the current interval in milliseconds, with the part of the open bad run
        /// up to the next boundary.
        /// </summary>
        protected double BadDurationTime
        {
            get
            {
                TimeSpan duration = this.m_timeCounter;

                if (this.m_badSince != null)
                {
                    duration += this.NextTimestamp - this.OpenRunStart;
                }

                return duration.TotalMilliseconds;
            }
        }

        /// <summary>
        /// A bad value before the start opens a bad run at the start.
        /// </summary>
        protected override void OnBeforeIntervalValueReceived()
        {
            this.m_badSince = StatusCode.IsBad(this.ValueBeforeInterval.Value.Quality) ? this.CurrentTimestamp : (DateTime?)null;
        }

        /// <summary>
        /// A bad value opens a bad run; a value that is not bad closes the open one.
        /// </summary>
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (!StatusCode.IsBad(value.Value.Quality))
            {
                if (this.m_badSince != null)
                {
                    this.m_timeCounter += value.Value.SourceTimestamp - this.OpenRunStart;
                    this.m_badSince = null;
                }
            }
            else if (this.m_badSince == null)
            {
                this.m_badSince = value.Value.SourceTimestamp;
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Double;

            // The quality is always good, even when nothing was received.
            this.Value.Value.Quality = StatusCodes.GoodCode;
            this.Value.Value.Value = this.BadDurationTime;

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

        /// <summary>
        /// The open bad run counts in the current interval only from the interval's start.
        /// </summary>
        private DateTime OpenRunStart
        {
            get { return this.m_badSince.Value > this.CurrentTimestamp ? this.m_badSince.Value : this.CurrentTimestamp; }
        }
    }
}
