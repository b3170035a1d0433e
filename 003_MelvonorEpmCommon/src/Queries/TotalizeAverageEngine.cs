/*
 * Computes, for each interval of a processed read, the time integral of a numeric value in
 * value-times-milliseconds, using either stepped rectangles or trapezoids. AddIntervalValue
 * handles each raw point. A bad or invalid point leaves only its timestamp. A good point is stored
 * through OnValueChanged, but if it lies at or past NextTimestamp it is first kept as
 * m_afterInterval and FindNextTimestamp runs. Flush calls Calculate, which joins EarlyBound, the
 * stored points and LateBound. It then calls UpdateValues, which carries the last good point
 * forward as the next before-interval value and can seed the next interval from the after-interval
 * point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/**
 * Position of the boundings:
 * 
 *                                                                                                     NEXT TIMESTAMP
 *                                                                                                           |
 * [                          Previous Interval                      ][                     Current Interval                     ][      Next Interval                         ]
 * 
 * A----P--X-------X----------------------------------------P----X---X---------X-----------------P-------------X---X--------------------------------X------------------X-------B
 * 
 * |                                                         |                  |                 |                                                         |
 * Left bound (Always quality bad)            m_beforeInterval                   X        m_firstValue/m_lastValue                                 m_afterInterval                 Right bound (Always quality bad)
 *                                                                                                
 * 
 * P = Good Points  
 * X = Bad points
 * A/B = Right and Left bounds.                          
 * 
 * Timeline order:
 * 
 *  Bound           Before Interval               First Value          Second Point...
 * ---|---------------------------------------------|----------------------------|-------------------------------|------------------------> 
 *    |                                             |                      
 *   Left           m_beforeInterval               m_firstValue/m_lastValue      m_afterInterval               Right bound (Always quality bad)
 * 
 * In this case the Before Interval value belongs to this interval  
 * to generate.
 */

namespace Melvonor.Epm.Common.Queries
{
    /// <summary>
    /// The four bound fields are the reference points drawn in the diagram above; Stepped selects
    /// both the integration rule and whether the bounds are held or interpolated.
    /// </summary>
    public class TotalizeAverageEngine : CalculatorQueryEngine
    {
        /// <summary>
        /// Holds only the timestamps of bad or invalid points; they never enter the integral and
        /// are read by range in IntervalQuality and IsLastIntervalValueBad. Nothing in this class
        /// clears the list, so older timestamps stay and are filtered out by those range tests.
        /// </summary>
        private readonly List<DateTime> m_badValuesTimestamp = new List<DateTime>();
        /// <summary>
        /// Good points of the current interval in arrival order; Calculate walks them between the
        /// bounds and UpdateValues clears the list after each flush.
        /// </summary>
        private readonly List<QueryDataValue> m_values = new List<QueryDataValue>();

        /// <summary>
        /// Last good value before the current interval. It is set from the read's before-interval
        /// value, or from the last good one when that value was bad, and is later replaced by each
        /// interval's last good point.
        /// </summary>
        private QueryDataValue m_beforeInterval;
        /// <summary>
        /// First and last good points of the current interval; UpdateValues can seed both from an
        /// after-interval point that lies inside the next interval.
        /// </summary>
        private QueryDataValue m_firstValue;
        private QueryDataValue m_lastValue;
        /// <summary>
        /// First good point at or past NextTimestamp, or null; it is the right-hand reference for
        /// interpolating the late bound and decides its quality in stepped mode.
        /// </summary>
        private QueryDataValue m_afterInterval;
        private bool m_stepped;
        /// <summary>
        /// Set when the value carried into the interval was followed by a bad point; it makes the
        /// early bound from m_beforeInterval Uncertain.
        /// </summary>
        private bool m_earlyBadPoint;

        protected QueryDataValue BeforeInterval
        {
            get => m_beforeInterval;
            set => m_beforeInterval = value;
        }

        protected QueryDataValue FirstValue
        {
            get => m_firstValue;
            set => m_firstValue = value;
        }

        protected QueryDataValue LastValue
        {
            get => m_lastValue;
            set => m_lastValue = value;
        }

        protected QueryDataValue AfterInterval
        {
            get => m_afterInterval;
            set => m_afterInterval = value;
        }

        protected bool Stepped
        {
            get => m_stepped;
            set => m_stepped = value;
        }

        public TotalizeAverageEngine(EpmNodeId identity, ReadProcessedDetails details, bool stepped) : base(identity, details)
        {
            m_stepped = stepped;
        }

        /// <summary>
        /// Stores a clone of the good point. m_firstValue is taken only while still null, so a
        /// value seeded by UpdateValues keeps its place, while m_lastValue always moves to the
        /// newest point.
        /// </summary>
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            QueryDataValue tmp = value.Clone();

            if (m_firstValue == null) m_firstValue = tmp;

            m_lastValue = tmp;

            m_values.Add(tmp);
        }

        /// <summary>
        /// A bad before-interval value is logged as a bad point and replaced by the last good value
        /// before the interval, with m_earlyBadPoint set so the early bound reports Uncertain.
        /// </summary>
        protected override void OnBeforeIntervalValueReceived()
        {
            if (!StatusCode.IsGood(ValueBeforeInterval.Value.Quality))
            {
                AddBadPoint(ValueBeforeInterval.Value);
                m_earlyBadPoint = true;
                m_beforeInterval = LastGoodValueBeforeInterval;
            }
            else
                m_beforeInterval = ValueBeforeInterval;
        }

        /// <summary>
        /// The point after End becomes m_afterInterval only if it is valid and Good. Otherwise it
        /// is cleared, so the final late bound holds the last value as Uncertain instead of
        /// interpolating. FindNextTimestamp(End) then runs, and only after that is the engine
        /// marked finished.
        /// </summary>
        protected override IEnumerable<QueryDataValue> OnAfterIntervalValueReceived(QueryDataValue value)
        {
            if (value != null && IsValidValue(value.Value.Value) && StatusCode.IsGood(value.Value.Quality))
                m_afterInterval = value.Clone();
            else
                m_afterInterval = null; // Setting null to after interval.

            foreach (QueryDataValue result in FindNextTimestamp(End))
                yield return result;

            IsFinished = true;
        }

        /// <summary>
        /// A good point at or past NextTimestamp is first stored as m_afterInterval, so the closing
        /// interval can interpolate toward it. FindNextTimestamp then runs with the point's
        /// timestamp before the point itself is recorded.
        /// </summary>
        protected override IEnumerable<QueryDataValue> AddIntervalValue(QueryDataValue newValue)
        {
            if (!IsValidValue(newValue.Value.Value) || !StatusCode.IsGood(newValue.Value.Quality))
                AddBadPoint(newValue.Value);
            else
            {
                if (newValue.Value.SourceTimestamp >= NextTimestamp)
                {
                    m_afterInterval = newValue.Clone();

                    foreach (QueryDataValue result in FindNextTimestamp(newValue.Value.SourceTimestamp))
                        yield return result;
                }

                // Recorded after FindNextTimestamp, so a point past NextTimestamp lands in
                // m_values after UpdateValues has cleared the list. When UpdateValues seeded
                // m_firstValue from this same point, only m_lastValue and the list change.
                OnValueChanged(newValue);
            }
        }

        /// <summary>
        /// UpdateValues sits after the yield, so it runs only when the caller asks for the next
        /// item. Stopping the enumeration after the first result leaves the interval state unreset.
        /// </summary>
        protected override IEnumerable<QueryDataValue> Flush()
        {
            Calculate();

            yield return Value;

            UpdateValues();
        }

        /// <summary>
        /// The result is stamped at the interval start as a Double; its value is the summed segment
        /// areas from the early bound through each stored point to the late bound.
        /// </summary>
        protected virtual void Calculate()
        {
            Value.Value.SourceTimestamp = CurrentTimestamp;
            Value.Value.ServerTimestamp = CurrentTimestamp;
            Value.ValueType = TagType.Double;

            // The NoData and Missing values are generated only if the bounding hasn't been requested.
            if (!HaveStartBoundingValue && m_firstValue == null || NoData)
            {
                // Reached when there is neither a start bound nor a good point, or when no good
                // point exists anywhere; && binds before ||, so NoData alone is enough.
                Value.Value.Quality = StatusCodes.BadNoData;
                Value.Value.Value = null;
                return;
            }

            QueryDataValue early = EarlyBound;
            QueryDataValue late = LateBound;

            // Either bound can come back with a null value, for example a late bound with an after
            // point but no before point; that interval is reported as no data.
            if (!(early.Value.Value != null && late.Value.Value != null))
            {
                Value.Value.Quality = StatusCodes.BadNoData;
                Value.Value.Value = null;
                return;
            }

            // Worked example: early bound (0 ms, 10), one point (1000 ms, 20), late bound (2000
            // ms, 20). Stepped gives 1000*10 + 1000*20 = 30000. Trapezoidal gives 1000*(10+20)/2 +
            // 1000*(20+20)/2 = 35000.
            double total = 0d;
            double startValue = 0d;
            double endValue = 0d;
            double deltaT = 0d;

            // Good only when both bounds are Good; an Uncertain value here is kept as the final
            // quality.
            StatusCode intervalQuality = StatusCode.IsGood(early.Value.Quality) && StatusCode.IsGood(late.Value.Quality) ? StatusCodes.GoodCode : StatusCodes.UncertainCode;
            QueryDataValue last = early;

            // Each segment runs from the previous point, starting at the early bound, to this one;
            // a point with the same timestamp as the previous one adds zero.
            foreach (QueryDataValue point in m_values)
            {
                startValue = Convert.ToDouble(last.Value.Value, CultureInfo.InvariantCulture);
                endValue = Convert.ToDouble(point.Value.Value, CultureInfo.InvariantCulture);
                deltaT = (point.Value.SourceTimestamp - last.Value.SourceTimestamp).TotalMilliseconds;

                total += m_stepped ? deltaT * startValue : deltaT * (endValue + startValue) / 2d;
                last = point;
            }

            // Closing segment, from the last stored point to the late bound; with an empty list it
            // runs from the early bound.
            startValue = Convert.ToDouble(last.Value.Value, CultureInfo.InvariantCulture);
            endValue = Convert.ToDouble(late.Value.Value, CultureInfo.InvariantCulture);
            deltaT = (late.Value.SourceTimestamp - last.Value.SourceTimestamp).TotalMilliseconds;

            total += m_stepped ? deltaT * startValue : deltaT * (endValue + startValue) / 2d;

            // A Good start quality is still lowered to Uncertain by IntervalQuality when a bad
            // point lies inside the interval.
            Value.Value.Quality = StatusCode.IsGood(intervalQuality) ? IntervalQuality : intervalQuality;
            Value.Value.Value = total;
        }

        /// <summary>
        /// Stepped mode has no interpolation. It takes the first point if it lies exactly at
        /// CurrentTimestamp, else holds the before-interval value forward, else uses the first
        /// point at its own timestamp, so the gap before it adds nothing. Non-stepped mode
        /// delegates to CalculateFirstPoint. With none of these the value stays null and Calculate
        /// reports no data.
        /// </summary>
        protected QueryDataValue EarlyBound
        {
            get
            {
                if (m_stepped)
                {
                    QueryDataValue early = new QueryDataValue();

                    early.Value.SourceTimestamp = CurrentTimestamp;
                    early.Value.Quality = StatusCodes.UncertainCode;

                    if (m_firstValue != null && m_firstValue.Value.SourceTimestamp == CurrentTimestamp)
                    {
                        early.Value.Value = m_firstValue.Value.Value;
                        early.Value.Quality = m_firstValue.Value.Quality;
                        early.ValueType = m_firstValue.ValueType;
                    }
                    else if (m_beforeInterval != null)
                    {
                        early.Value.Value = m_beforeInterval.Value.Value;
                        early.ValueType = m_beforeInterval.ValueType;
                        early.Value.Quality = m_earlyBadPoint ? StatusCodes.UncertainCode : m_beforeInterval.Value.Quality;
                    }

                    // In stepped case, we are not allowed to interpolate.
                    // So if we don't have the before interval point, we use the first value.
                    else if (m_firstValue != null)
                    {
                        early.Value.SourceTimestamp = m_firstValue.Value.SourceTimestamp;
                        early.Value.Value = m_firstValue.Value.Value;
                        early.Value.Quality = StatusCodes.UncertainCode;
                        early.ValueType = m_firstValue.ValueType;
                    }

                    return early;
                }

                return CalculateFirstPoint();
            }
        }

        /// <summary>
        /// Stepped mode holds the last good point, or the before-interval value when the interval
        /// had none, at NextTimestamp. It is Good only when a good after-interval point exists,
        /// whatever the held point's own quality was.
        /// </summary>
        protected QueryDataValue LateBound
        {
            get
            {
                if (m_stepped)
                {
                    QueryDataValue late = new QueryDataValue();
                    late.Value.SourceTimestamp = NextTimestamp;
                    late.Value.Quality = StatusCodes.UncertainCode;

                    if (m_lastValue != null)
                    {
                        late.Value.Value = m_lastValue.Value.Value;
                        late.ValueType = m_lastValue.ValueType;
                        late.Value.Quality = m_afterInterval != null ? StatusCodes.GoodCode : StatusCodes.UncertainCode;
                    }
                    else if (m_beforeInterval != null)
                    {
                        late.Value.Value = m_beforeInterval.Value.Value;
                        late.Value.Quality = m_afterInterval != null ? StatusCodes.GoodCode : StatusCodes.UncertainCode;
                        late.ValueType = m_beforeInterval.ValueType;
                    }

                    return late;
                }

                return CalculateLastPoint();
            }
        }

        protected bool CanCalculateLastPoint => m_lastValue != null || m_afterInterval != null;

        protected override ValidDataTypes ValidDataType => ValidDataTypes.Numeric;

        /// <summary>
        /// True when no good point exists before, inside or after the interval.
        /// </summary>
        protected bool NoData => m_beforeInterval == null && m_firstValue == null && m_afterInterval == null;

        private void AddBadPoint(IEpmDataValue value)
        {
            m_badValuesTimestamp.Add(value.SourceTimestamp);
        }

        /// <summary>
        /// The window is half-open, [CurrentTimestamp, NextTimestamp), so a bad point exactly at
        /// NextTimestamp affects only the next interval.
        /// </summary>
        protected StatusCode IntervalQuality
        {
            get
            {
                // Bad values in the interval
                foreach (DateTime timestamp in m_badValuesTimestamp)
                    if (timestamp >= CurrentTimestamp && timestamp < NextTimestamp)
                        return StatusCodes.UncertainCode;

                return StatusCodes.GoodCode;
            }
        }

        /// <summary>
        /// Evaluated before UpdateValues replaces m_lastValue, to learn whether the value carried
        /// forward was followed by a bad point. With no good point in the interval, an earlier bad
        /// flag stays set, or any bad point in the interval counts. Otherwise only bad points
        /// strictly after the last good one count: last good at 30 s, bad at 45 s and NextTimestamp
        /// at 60 s gives true.
        /// </summary>
        protected bool IsLastIntervalValueBad()
        {
            // The before interval value is bad and there is not a last value in interval (m_lastValue).
            if (m_lastValue == null && m_earlyBadPoint)
                return m_earlyBadPoint;

            // Look for bad values after last good value
            foreach (DateTime timestamp in m_badValuesTimestamp)
            {
                // There is not a good value in the interval, so the last value is the value before the interval.
                // This is true because there could be bad values before the interval.
                if (m_lastValue == null)
                {
                    if (timestamp >= CurrentTimestamp && timestamp < NextTimestamp)
                        return true;
                }
                else if (timestamp > m_lastValue.Value.SourceTimestamp && timestamp < NextTimestamp)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Non-stepped early bound at CurrentTimestamp. It takes the first point when it lies
        /// exactly there, else interpolates from the before-interval value to the first point, else
        /// uses the first point at its own time. With no good point inside, it interpolates from
        /// before to after or holds the before value as Uncertain; with nothing at all the value
        /// stays null.
        /// </summary>
        protected QueryDataValue CalculateFirstPoint()
        {
            QueryDataValue early = new QueryDataValue();
            early.Value.SourceTimestamp = CurrentTimestamp;
            early.Value.Quality = StatusCodes.UncertainCode;

            if (m_firstValue != null)
            {
                if (m_firstValue.Value.SourceTimestamp == CurrentTimestamp)
                {
                    early.Value.Value = GetValue(m_firstValue);
                    early.ValueType = TagType.Double;
                    early.Value.Quality = m_firstValue.Value.Quality;
                }
                else
                {
                    if (m_beforeInterval != null)
                    {
                        early.Value.Value = InterpolateQueryEngine.InterpolateValue(m_beforeInterval, m_firstValue, CurrentTimestamp, m_stepped);
                        early.ValueType = TagType.Double;
                        early.Value.Quality = m_earlyBadPoint ? StatusCodes.UncertainCode : m_beforeInterval.Value.Quality;
                    }

                    // In stepped case, we are not allowed to interpolate.
                    // So, if we don't have the before interval point, we use the first value.
                    else
                    {
                        early.Value.SourceTimestamp = m_firstValue.Value.SourceTimestamp;
                        early.Value.Value = m_firstValue.Value.Value;
                        early.ValueType = m_firstValue.ValueType;
                        early.Value.Quality = StatusCodes.UncertainCode;
                    }
                }
            }
            // If firstValue is null, we don't have any good values in the interval and before the interval
            // we only will return the before interval point if we have any point after the interval.
            // We don't really need to check this because firstValue == null implies afterInterval == null.
            // Because if afterInterval is in the next interval we set it to null.
            // if (m_beforeInterval && afterInterval) -> We can interpolate.
            else if (m_beforeInterval != null)
            {
                if (m_afterInterval != null)
                {
                    early.Value.Value = InterpolateQueryEngine.InterpolateValue(m_beforeInterval, m_afterInterval, CurrentTimestamp, m_stepped);
                    early.Value.Quality = m_earlyBadPoint ? StatusCodes.UncertainCode : m_beforeInterval.Value.Quality;
                    early.ValueType = TagType.Double;
                }
                else
                {
                    early.Value.Value = m_beforeInterval.Value.Value;
                    early.Value.Quality = StatusCodes.UncertainCode;
                    early.ValueType = m_beforeInterval.ValueType;
                }
            }

            return early;
        }

        /// <summary>
        /// Non-stepped late bound at NextTimestamp, starting from the last point's quality. It
        /// takes the last point when it lies exactly there, else interpolates toward the after
        /// point, else holds the last value as Uncertain. With no good point inside, it
        /// interpolates from before to after, holds the before value, or reports BadNoData; an
        /// after point with no before point leaves the value null.
        /// </summary>
        protected QueryDataValue CalculateLastPoint()
        {
            QueryDataValue late = new QueryDataValue();
            late.Value.SourceTimestamp = NextTimestamp;
            late.Value.Quality = StatusCodes.UncertainCode;

            if (m_lastValue != null)
            {
                late.Value.Quality = m_lastValue.Value.Quality;

                if (m_lastValue.Value.SourceTimestamp == NextTimestamp)
                {
                    late.Value.Value = GetValue(m_lastValue);
                    late.ValueType = m_lastValue.ValueType;
                }
                else
                {
                    if (m_afterInterval != null)
                    {
                        late.Value.Value = InterpolateQueryEngine.InterpolateValue(m_lastValue, m_afterInterval, NextTimestamp, m_stepped);
                        late.ValueType = TagType.Double;
                    }
                    else
                    {
                        late.Value.Value = Convert.ToDouble(m_lastValue.Value.Value, CultureInfo.CurrentCulture);
                        late.Value.Quality = StatusCodes.UncertainCode;
                        late.ValueType = TagType.Double;
                    }
                }
            }
            // If lastValue is null, we don't have any good values in the interval and after the interval
            // (we took into account that afterInterval can only be in this interval or the next one).
            else if (m_afterInterval != null)
            {
                if (m_beforeInterval != null)
                {
                    late.Value.Value = InterpolateQueryEngine.InterpolateValue(m_beforeInterval, m_afterInterval, NextTimestamp, m_stepped);
                    late.Value.Quality = m_earlyBadPoint ? StatusCodes.UncertainCode : m_beforeInterval.Value.Quality;
                    late.ValueType = TagType.Double;
                }
            }
            else if (m_beforeInterval != null)
            {
                late.Value.Value = Convert.ToDouble(m_beforeInterval.Value.Value, CultureInfo.CurrentCulture);
                late.Value.Quality = StatusCodes.UncertainCode;
                late.ValueType = TagType.Double;
            }
            else
            {
                late.Value.Quality = StatusCodes.BadNoData;
                late.Value.Value = null;
            }

            return late;
        }

        /// <summary>
        /// The bad flag must be computed first, because IsLastIntervalValueBad reads m_lastValue
        /// before it is replaced. The last good point becomes the next before-interval value; if
        /// the interval had none, the previous before-interval value stays.
        /// </summary>
        protected void UpdateValues()
        {
            m_earlyBadPoint = IsLastIntervalValueBad();

            m_values.Clear();

            if (m_lastValue != null)
                m_beforeInterval = m_lastValue.Clone();

            // Example with a 60 s Interval and NextTimestamp at T: an after point at T+20 s seeds
            // the next interval, while one at T+90 s stays only as the after point. With no after
            // point, or one earlier than NextTimestamp, the next interval starts empty.
            if (m_afterInterval != null && m_afterInterval.Value.SourceTimestamp >= NextTimestamp)
            {
                // An after-interval point that falls inside the next interval seeds that
                // interval's first and last values. One that lies further out, or at or after
                // End, is kept only as m_afterInterval for interpolation.
                if (m_afterInterval.Value.SourceTimestamp < NextTimestamp.Add(Interval) && m_afterInterval.Value.SourceTimestamp < End)
                {
                    m_firstValue = m_afterInterval.Clone();
                    m_lastValue = m_afterInterval.Clone();
                    // Cleared because the point now lies inside the next interval rather than
                    // after it.
                    m_afterInterval = null;
                }
                else
                {
                    m_firstValue = null;
                    m_lastValue = null;
                }
            }
            else
            {
                m_firstValue = null;
                m_lastValue = null;
            }
        }

        protected override bool SupportBoundValues => true;

        protected override bool SaveBoundValues => false;
    }
}
