namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///  Define a query engine that returns that value at the start of Interval. 
    ///  It's the same as Raw.
    /// </summary>
    public class StartEngine : CalculatorQueryEngine
    {
        private QueryDataValue m_firstIntervalValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public StartEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// Keeps the first sample whatever its quality or value. Unlike the numeric engines, no
        /// filter is applied here.
        /// </summary>
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (this.m_firstIntervalValue == null)
            {
                this.m_firstIntervalValue = value.Clone();
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            if (this.m_firstIntervalValue == null)
            {
                this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
                this.Value.Value.ServerTimestamp = this.CurrentTimestamp;

                // With no samples, the type is Undefined and the result carries the interval
                // timestamp.
                this.Value.ValueType = TagType.Undefined;
                this.Value.Value.Quality = StatusCodes.BadNoData;
                this.Value.Value.Value = null;
            }
            else
            {
                // The result takes the time of the first sample, not the interval start.
                this.Value.Value.SourceTimestamp = this.m_firstIntervalValue.Value.SourceTimestamp;
                this.Value.Value.ServerTimestamp = this.m_firstIntervalValue.Value.SourceTimestamp;

                this.Value.ValueType = this.m_firstIntervalValue.ValueType;
                // The sample's quality is copied, so a bad first sample gives a bad result.
                this.Value.Value.Quality = this.m_firstIntervalValue.Value.Quality;
                this.Value.Value.Value = this.m_firstIntervalValue.Value.Value;
            }

            yield return this.Value;

            // Runs only when the enumerator is advanced past the yielded value.
            this.m_firstIntervalValue = null;
        }

        protected override ValidDataTypes ValidDataType
        {
            get
            {
                return ValidDataTypes.AnyType;
            }
        }
    }
}
