namespace Melvonor.Epm.Common.Queries
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///  Define a query engine that returns the minimum value in an Interval.
    /// </summary>
    public class MinQueryEngine : CalculatorQueryEngine
    {
        private QueryDataValue m_minValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="MinQueryEngine"/> class.
        /// </summary>
        /// <param name="identity">The tag identity</param>
        /// <param name="details">The History READ details for the Interval and aggregation configuration.</param>
        public MinQueryEngine(EpmNodeId identity, ReadProcessedDetails details)
            : base(identity, details)
        {
        }

        /// <summary>
        /// Only samples with good quality and a valid value are considered. Dropped samples do not
        /// change the result's quality.
        /// </summary>
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (!StatusCode.IsGood(value.Value.Quality)
                || !IsValidValue(value.Value.Value))
            {
                return;
            }

            // The strict comparison keeps the first of equal minima.
            if ((this.m_minValue != null && GetValue(value) < GetValue(this.m_minValue))
                || this.m_minValue == null)
            {
                this.m_minValue = value.Clone();
            }
        }

        protected override IEnumerable<QueryDataValue> Flush()
        {
            // The result is always stamped with the interval timestamp, whatever sample held the
            // minimum.
            this.Value.Value.SourceTimestamp = this.CurrentTimestamp;
            this.Value.Value.ServerTimestamp = this.CurrentTimestamp;

            if (this.m_minValue != null)
            {
                // This quality passed the IsGood test, so a found minimum always reports a good
                // code.
                this.Value.ValueType = this.m_minValue.ValueType;
                this.Value.Value.Quality = this.m_minValue.Value.Quality;
                this.Value.Value.Value = this.m_minValue.Value.Value;
            }
            else
            {
                // No values received
                this.Value.Value.Value = null;
                this.Value.Value.Quality = StatusCodes.BadNoData;
            }

            yield return this.Value;

            // Runs only when the enumerator is advanced past the yielded value.
            this.m_minValue = null;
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
