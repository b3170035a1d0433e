/*
 * Produces one value per processing interval for numeric data, either interpolated or stepped.
 * Samples arrive through the base-class hooks: the bound before the interval, values inside it,
 * and the value after it. Good samples are tracked as the interval's first and last values or as
 * the after bound. Bad samples and samples flagged First only have their timestamps recorded, for
 * the quality check. Flush builds the result at CurrentTimestamp and yields it, then UpdateValues
 * carries the state over to the next interval and drops recorded timestamps older than the new
 * before bound.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common.Queries
{
  public class InterpolateQueryEngine : CalculatorQueryEngine
  {
    public InterpolateQueryEngine(EpmNodeId identity, ReadProcessedDetails details, bool stepped)
      : base(identity, details)
    {
      m_stepped = stepped;
    }
    protected QueryDataValue BeforeInterval
    {
      get { return m_beforeInterval; }
      set { m_beforeInterval = value; }
    }
    protected QueryDataValue FirstValue
    {
      get { return m_firstValue; }
      set { m_firstValue = value; }
    }
    protected QueryDataValue LastValue
    {
      get { return m_lastValue; }
      set { m_lastValue = value; }
    }
    protected QueryDataValue AfterInterval
    {
      get { return m_afterInterval; }
      set { m_afterInterval = value; }
    }
    protected bool Stepped
    {
      get { return m_stepped; }
      set { m_stepped = value; }
    }
    protected override void OnBeforeIntervalValueReceived()
    {
      // A First-flagged sample's timestamp is recorded so that a stepped result spanning it
      // becomes Uncertain.
      if (ValueBeforeInterval.Value.First)
      {
        AddFirstValuePoint(ValueBeforeInterval.Value);
      }

      // A bad before-bound is recorded, and LastGoodValueBeforeInterval is used in its place, so
      // interpolation always starts from the latest good sample.
      if (!StatusCode.IsGood(ValueBeforeInterval.Value.Quality))
      {
        AddBadPoint(ValueBeforeInterval.Value);
        m_beforeInterval = LastGoodValueBeforeInterval;
      }
      else
      {
        m_beforeInterval = ValueBeforeInterval;
      }
    }

    protected override IEnumerable<QueryDataValue> OnAfterIntervalValueReceived(QueryDataValue value)
    {
      // A null value means there is no sample after the interval, but the remaining timestamps up
      // to End are still driven through FindNextTimestamp.
      if (value != null)
      {
        if (value.Value.First)
        {
          AddFirstValuePoint(value.Value);
        }

        // Only a good, valid sample becomes the after bound. A bad one is recorded and the
        // sequence stops there, without calling FindNextTimestamp or setting IsFinished.
        if (StatusCode.IsGood(value.Value.Quality) && IsValidValue(value.Value.Value))
        {
          m_afterInterval = value.Clone();
        }
        else
        {
          AddBadPoint(value.Value);
          yield break;
        }
      }

      foreach (var result in FindNextTimestamp(End))
      {
        yield return result;
      }

      IsFinished = true;
    }

    protected override IEnumerable<QueryDataValue> AddIntervalValue(QueryDataValue newValue)
    {
      if (newValue.Value.First)
      {
        AddFirstValuePoint(newValue.Value);
      }

      if (!IsValidValue(newValue.Value.Value) || !StatusCode.IsGood(newValue.Value.Quality))
      {
        AddBadPoint(newValue.Value);
      }
      else
      {
        // A sample at or past NextTimestamp becomes the after bound before FindNextTimestamp runs.
        // It is passed to OnValueChanged only after those results are consumed, so first and last
        // reflect the state that is left once they are produced.
        if (newValue.Value.SourceTimestamp >= NextTimestamp)
        {
          m_afterInterval = newValue.Clone();
          foreach (var returnValue in FindNextTimestamp(newValue.Value.SourceTimestamp))
          {
            yield return returnValue;
          }
        }

        OnValueChanged(newValue);
      }
    }

    protected override IEnumerable<QueryDataValue> Flush()
    {
      Value.Value.SourceTimestamp = CurrentTimestamp;
      Value.Value.ServerTimestamp = CurrentTimestamp;
      Value.ValueType = TagType.Double;

      // Without a start bounding value, the result is BadNoData, whatever samples were seen.
      if (!HaveStartBoundingValue)
      {
        Value.Value.Quality = StatusCodes.BadNoData;
        Value.Value.Value = null;
      }
      else if (m_firstValue == null)
      {
        // With no sample inside the interval, the result is interpolated between the two bounds.
        // Example: before 10 at 0 s, after 20 at 10 s, and CurrentTimestamp at 4 s give 14, or 10
        // when stepped. With only a before bound, its value is held and marked Uncertain.
        if (m_afterInterval != null && m_beforeInterval != null)
        {
          Value.Value.Value = InterpolateValue(m_beforeInterval, m_afterInterval, CurrentTimestamp, m_stepped);
          Value.Value.Quality = GetIntervalQuality(m_beforeInterval.Value, CurrentTimestamp, m_afterInterval.Value);
        }
        else
        {
          if (m_beforeInterval != null)
          {
            Value.Value.Quality = StatusCodes.UncertainCode;
            Value.Value.Value = m_beforeInterval.Value.Value;
          }
          else
          {
            Value.Value.Quality = StatusCodes.BadNoData;
            Value.Value.Value = null;
          }
        }
      }
      else
      {
        // A first sample exactly at the interval start is used as-is with Good quality. Otherwise
        // the result is interpolated from the before bound to that first sample.
        if (m_firstValue.Value.SourceTimestamp == CurrentTimestamp)
        {
          Value.Value.Quality = StatusCodes.GoodCode;
          Value.Value.Value = m_firstValue.Value.Value;
        }
        else
        {
          if (m_beforeInterval == null)
          {
            Value.Value.Quality = StatusCodes.GoodCode;
            Value.Value.Value = m_firstValue.Value.Value;
          }
          else
          {
            Value.Value.Value = InterpolateValue(m_beforeInterval, m_firstValue, CurrentTimestamp, m_stepped);
            Value.Value.Quality = GetIntervalQuality(m_beforeInterval.Value, CurrentTimestamp, m_firstValue.Value);
          }
        }
      }

      yield return Value;

      // This runs only after the consumer has taken Value, so the next interval's state is
      // prepared after the yield.
      UpdateValues();
    }

    protected void UpdateValues()
    {
      if (m_lastValue != null)
      {
        // The cloned last sample becomes the next interval's before bound. Cloning matters because
        // first and last may be the same instance.
        m_beforeInterval = m_lastValue.Clone(); 
      }

      // An after bound inside [NextTimestamp, NextTimestamp + Interval) seeds the next interval's
      // first and last values and is consumed. One further out is kept, and the next interval
      // starts empty.
      if (m_afterInterval != null && m_afterInterval.Value.SourceTimestamp >= NextTimestamp)
      {
        if (m_afterInterval.Value.SourceTimestamp < NextTimestamp.Add(Interval))
        {
          m_firstValue = m_afterInterval.Clone();
          m_lastValue = m_afterInterval.Clone();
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

      UpdateQualityControl();
    }

    protected override void OnValueChanged(QueryDataValue value)
    {
      if (value == null)
        throw new ArgumentNullException("value");

      // First and last share one clone until a second sample arrives.
      if (m_firstValue == null)
      {
        m_firstValue = value.Clone();
        m_lastValue = m_firstValue;
      }
      else
      {
        m_lastValue = value.Clone();
      }
    }
    
    protected override bool SupportBoundValues
    {
      get { return true; }
    }

    protected override bool SaveBoundValues
    {
      get { return false; }
    }

    protected override ValidDataTypes ValidDataType
    {
      get { return ValidDataTypes.Numeric; }
    }

    private void AddBadPoint(IEpmDataValue value)
    {
      m_badValuesTimestamp.Add(value.SourceTimestamp);
    }

    private void AddFirstValuePoint(IEpmDataValue value)
    {
      m_firstValuesTimestamp.Add(value.SourceTimestamp);
    }

    private StatusCode GetIntervalQuality(IEpmDataValue first, DateTime currentTimestamp, IEpmDataValue last)
    {
      // Non-stepped, the window runs from the first sample to the last one. Stepped, it ends at
      // currentTimestamp, and First-flagged timestamps between first and last also yield
      // Uncertain.
      foreach (var timestamp in m_badValuesTimestamp)
      {
        if (m_stepped)
        {
          if (timestamp >= first.SourceTimestamp && timestamp <= currentTimestamp)
          {
            return StatusCodes.UncertainCode;
          }
        }
        else
        {
          if (timestamp >= first.SourceTimestamp && timestamp <= last.SourceTimestamp)
          {
            return StatusCodes.UncertainCode;
          }
        }
      }

      if (m_stepped)
      {
        foreach (var timestamp in m_firstValuesTimestamp)
        {
          if (timestamp >= first.SourceTimestamp && timestamp <= last.SourceTimestamp)
          {
            return StatusCodes.UncertainCode;
          }
        }
      }

      return StatusCodes.GoodCode;
    }

    private void UpdateQualityControl()
    {
      //Clean old bad values timestamp data
      while (m_badValuesTimestamp.Count > 0 && m_beforeInterval != null)
      {
        if (m_badValuesTimestamp[0] < m_beforeInterval.Value.SourceTimestamp)
        {
          m_badValuesTimestamp.RemoveAt(0);
        }
        else
        {
          break;
        }
      }

      //Clean old firts values timestamp data
      while (m_firstValuesTimestamp.Count > 0 && m_beforeInterval != null)
      {
        if (m_firstValuesTimestamp[0] < m_beforeInterval.Value.SourceTimestamp)
        {
          m_firstValuesTimestamp.RemoveAt(0);
        }
        else
        {
          break;
        }
      }

    }

    internal static double InterpolateValue(QueryDataValue before, QueryDataValue after, DateTime timestamp, bool stepped)
    {
      var beforeValue = CalculatorQueryEngine.GetValue(before);

      if (stepped)
      {
        return beforeValue;
      }

      var afterValue = CalculatorQueryEngine.GetValue(after);

      // f is the elapsed fraction of the span between the bounds, measured in milliseconds.
      var f = (timestamp - before.Value.SourceTimestamp).TotalMilliseconds/(after.Value.SourceTimestamp - before.Value.SourceTimestamp).TotalMilliseconds;

      return beforeValue + f * (afterValue - beforeValue);
    }

    private QueryDataValue m_beforeInterval;
    private QueryDataValue m_firstValue;
    private QueryDataValue m_lastValue;
    private QueryDataValue m_afterInterval;
    /// <summary>
    /// These hold timestamps in arrival order, for GetIntervalQuality. UpdateQualityControl prunes
    /// them from the front.
    /// </summary>
    private List<DateTime> m_badValuesTimestamp = new List<DateTime>();
    private List<DateTime> m_firstValuesTimestamp = new List<DateTime>();
    private bool m_stepped;
  }
}
