/*
 * Produces a time-weighted average for each interval. Flush runs the inherited Calculate, divides
 * the result by the span between EarlyBound and LateBound in milliseconds, yields it, and then
 * advances the state through UpdateValues.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melvonor.Epm.Common.Queries
{
  public class TimeAverageEngine : TotalizeAverageEngine
  {
    public TimeAverageEngine(EpmNodeId identity, ReadProcessedDetails details, bool stepped)
      : base(identity, details, stepped)
    { }
    
    protected override IEnumerable<QueryDataValue> Flush()
    {
      Calculate();

      // A null result is left undivided. Math.Abs keeps the divisor positive even if the bounds
      // are reversed; for example, 5000 over bounds 10 s apart gives 0.5.
      if (Value.Value != null && Value.Value.Value != null)
      {
        Value.Value.Value = Convert.ToDouble(Value.Value.Value, CultureInfo.InvariantCulture) / Math.Abs((LateBound.Value.SourceTimestamp - EarlyBound.Value.SourceTimestamp).TotalMilliseconds);
      }

      yield return Value;

      UpdateValues();
    }

    protected override ValidDataTypes ValidDataType
    {
      get { return ValidDataTypes.Numeric; }
    }
  }
}
