namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// <para>Defines the time, in milliseconds, a time series is in State 0 in a Interval.</para>
    /// Only good, valid values tell the state; a value that is not good leaves the state unknown,
    /// which does not count.
    /// </summary>
    public class DurationInState0Engine : CalculatorQueryEngine
    {
        private double m_durationInState;
        private DateTime? m_inStateSince;

        /// <summary>
        /// Initializes a new instance of the <see cref="DurationInState0Engine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public DurationInState0Engine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// True when the value is in the state this engine counts: 0.
        /// </summary>
        protected virtual bool IsInState(double value)
        {
            return value == 0;
        }

        /// <summary>
        /// Gives the interval's result from its milliseconds in state, as it is.
        /// </summary>
        protected virtual object OnResult(double durationInState)
        {
            return durationInState;
        }

        /// <summary>
        /// A value in state before the start opens a run at the start.
        /// </summary>
        protected override void OnBeforeIntervalValueReceived()
        {
            this.m_inStateSince = this.IsGoodValueInState(this.ValueBeforeInterval) ? this.CurrentTimestamp : (DateTime?)null;
        }

        /// <summary>
        /// A value in state opens a run; any other value closes the open one.
        /// </summary>
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (!this.IsGoodValueInState(value))
            {
                if (this.m_inStateSince != null)
                {
                    this.m_durationInState += (value.Value.SourceTimestamp - this.m_inStateSince.Value).TotalMilliseconds;
                    this.m_inStateSince = null;
                }
            }
            else if (this.m_inStateSince == null)
            {
                this.m_inStateSince = value.Value.SourceTimestamp;
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;
            this.Value.ValueType = TagType.Double;

            // The open run counts up to the next boundary, where it goes on.
            if (this.m_inStateSince != null)
            {
                this.m_durationInState += (this.NextTimestamp - this.m_inStateSince.Value).TotalMilliseconds;
                this.m_inStateSince = this.NextTimestamp;
            }

            // The quality is always good, even when nothing was received.
            this.Value.Value.Quality = StatusCodes.GoodCode;
            this.Value.Value.Value = this.OnResult(this.m_durationInState);

            yield return this.Value;

            // Runs only when the enumerator is advanced past the yielded value.
            this.m_durationInState = 0;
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

        private bool IsGoodValueInState(QueryDataValue value)
        {
            return IsGoodNumericValue(value) && this.IsInState(GetValue(value));
        }
    }
}
