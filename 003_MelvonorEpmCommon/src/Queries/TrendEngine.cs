/*
 * Reduces each interval's raw values to a few representative points. For a run of good values it
 * keeps the entering point, the high and low extremes and a later exit point, in the order they
 * occurred; for a run of bad or null values it keeps only the first. OnValueChanged drives a state
 * machine whose state records which of these points are held and in what order. A bad value closes
 * the open run into m_pendingValues through Out. Flush yields the pending points, then the open
 * run, and resets the machine, so extremes never carry across intervals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common.Queries
{
    public class TrendEngine : CalculatorQueryEngine
    {
        #region Constructor

        public TrendEngine(EpmNodeId identity, ReadProcessedDetails details) : base(identity, details)
        {
        }

        #endregion

        #region Protected Methods

        protected override bool GenerateAllValues => false;

        protected override bool SupportBoundValues => true;

        protected override ValidDataTypes ValidDataType => ValidDataTypes.Numeric | ValidDataTypes.Boolean;

        #endregion

        #region Members

        /// <summary>
        /// Each state names the points held for the open run in order of occurrence: MaxMin means
        /// the maximum came before the minimum, and a trailing Exit means a later point between the
        /// extremes is also held.
        /// </summary>
        private enum State
        {
            StateZero,
            StateEnterGood,
            StateEnterBad,
            StateEnterGoodMax,
            StateEnterGoodMin,
            StateEnterGoodMaxMin,
            StateEnterGoodMaxExit,
            StateEnterGoodMinMax,
            StateEnterGoodMinExit,
            StateEnterGoodMaxMinExit,
            StateEnterGoodMinMaxExit
        }

        /// <summary>
        /// Points of runs already closed by a bad value during this interval, waiting to be yielded
        /// by Flush before the open run.
        /// </summary>
        private readonly List<QueryDataValue> m_pendingValues = new List<QueryDataValue>();
        private State m_state = State.StateZero;
        /// <summary>
        /// Point slots of the open run; which ones are meaningful depends on m_state, and the reset
        /// does not null them.
        /// </summary>
        private QueryDataValue m_enter;
        private QueryDataValue m_min;
        private QueryDataValue m_max;
        private QueryDataValue m_exit;
        /// <summary>
        /// First bad or null value of a bad run; later bad values are not kept.
        /// </summary>
        private QueryDataValue m_bad;

        #endregion

        #region Helper Methods

        private static bool IsBiggerThan(QueryDataValue a, QueryDataValue b)
        {
            return Compare(a, b) > 0;
        }

        private static bool IsBiggerOrEqualThan(QueryDataValue a, QueryDataValue b)
        {
            return Compare(a, b) >= 0;
        }

        private static bool IsSmallerThan(QueryDataValue a, QueryDataValue b)
        {
            return Compare(a, b) < 0;
        }

        private static bool IsSmallerOrEqualThan(QueryDataValue a, QueryDataValue b)
        {
            return Compare(a, b) <= 0;
        }

        /// <summary>
        /// A missing value and a value with a null payload are both treated as null, which the
        /// state machine handles like bad quality.
        /// </summary>
        private static bool IsNull(IEpmDataValue value)
        {
            return value == null || value.Value == null;
        }

        private static bool IsGood(IEpmDataValue value)
        {
            return StatusCode.IsGood(value.Quality);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Feeds one raw value into the run state machine. A good, non-null value that fails
        /// IsValidValue is dropped without touching the state, while bad or null values are handled
        /// even when invalid.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override void OnValueChanged(QueryDataValue value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            bool good = IsGood(value.Value);
            bool isNull = IsNull(value.Value);

            if (good && !isNull && !IsValidValue(value.Value.Value))
                return;

            // Example: 5, 8, 3, 6 goes from StateZero to EnterGood (enter 5), to EnterGoodMax (max
            // 8), to EnterGoodMaxMin (min 3), to EnterGoodMaxMinExit (exit 6), and yields 5, 8, 3,
            // 6. A following 9 sets max to 9 and moves to EnterGoodMinMax, which yields 5, 3, 9.
            switch (m_state)
            {
                case State.StateZero:
                    if (good && !isNull)
                    {
                        m_enter = value;
                        m_state = State.StateEnterGood;
                    }
                    else
                    {
                        m_bad = value;
                        m_state = State.StateEnterBad;
                    }
                    break;

                case State.StateEnterGood:
                    if (good && !isNull)
                    {
                        // Only a strictly bigger value starts a maximum, so a second value equal
                        // to the entering one is held as the minimum.
                        if (IsBiggerThan(value, m_enter))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMax;
                        }
                        else
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMin;
                        }
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterBad:
                    // Further bad values are ignored; the first good one emits the held bad value
                    // and starts a new run.
                    if (good && !isNull)
                    {
                        Out();
                        m_enter = value;
                        m_state = State.StateEnterGood;
                    }
                    break;

                case State.StateEnterGoodMax:
                    if (good && !isNull)
                    {
                        // A tie with the maximum moves it to the later point. A value below the
                        // entering one becomes the minimum, and anything in between becomes the
                        // exit.
                        if (IsBiggerOrEqualThan(value, m_max))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMax;
                        }
                        else if (IsSmallerThan(value, m_enter))
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMaxMin;
                        }
                        else
                        {
                            m_exit = value;
                            m_state = State.StateEnterGoodMaxExit;
                        }
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterGoodMin:
                    if (good && !isNull)
                    {
                        // A min-only run needs a value above the entering one, not merely above
                        // the minimum, to gain a maximum.
                        if (IsBiggerThan(value, m_enter))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMinMax;
                        }
                        else if (IsSmallerOrEqualThan(value, m_min))
                        {
                            m_min = value;
                        }
                        else
                        {
                            m_exit = value;
                            m_state = State.StateEnterGoodMinExit;
                        }
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterGoodMaxMin:
                    if (good && !isNull)
                    {
                        // A new maximum now comes after the minimum, so the state flips to MinMax
                        // and the output order becomes enter, min, max.
                        if (IsBiggerThan(value, m_max))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMinMax;
                        }
                        else if (IsSmallerThan(value, m_min))
                        {
                            m_min = value;
                        }
                        else
                        {
                            m_exit = value;
                            m_state = State.StateEnterGoodMaxMinExit;
                        }
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                // In the exit states a new extreme drops the held exit and returns to the matching
                // non-exit state, while a value between the extremes replaces the exit with the
                // later one.
                case State.StateEnterGoodMaxExit:
                    if (good && !isNull)
                    {
                        if (IsBiggerThan(value, m_max))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMax;
                        }
                        else if (IsSmallerThan(value, m_enter))
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMaxMin;
                        }
                        else
                            m_exit = value;
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterGoodMinMax:
                    if (good && !isNull)
                    {
                        if (IsBiggerOrEqualThan(value, m_max))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMinMax;
                        }
                        else if (IsSmallerThan(value, m_min))
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMaxMin;
                        }
                        else
                        {
                            m_exit = value;
                            m_state = State.StateEnterGoodMinMaxExit;
                        }
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterGoodMinExit:
                    if (good && !isNull)
                    {
                        // The test is against the entering value because it is the highest point
                        // so far in a min-only run.
                        if (IsBiggerThan(value, m_enter))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMinMax;
                        }
                        else if (IsSmallerThan(value, m_min))
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMin;
                        }
                        else
                            m_exit = value;
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterGoodMaxMinExit:
                    if (good && !isNull)
                    {
                        if (IsBiggerThan(value, m_max))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMinMax;
                        }
                        else if (IsSmallerThan(value, m_min))
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMaxMin;
                        }
                        else
                            m_exit = value;
                    }
                    else
                        ResetToEnterBadState(value);
                    break;

                case State.StateEnterGoodMinMaxExit:
                    if (good && !isNull)
                    {
                        if (IsBiggerThan(value, m_max))
                        {
                            m_max = value;
                            m_state = State.StateEnterGoodMinMax;
                        }
                        else if (IsSmallerThan(value, m_min))
                        {
                            m_min = value;
                            m_state = State.StateEnterGoodMaxMin;
                        }
                        else
                            m_exit = value;
                    }
                    else
                        ResetToEnterBadState(value);
                    break;
            }
        }

        /// <summary>
        /// Closes the open run into m_pendingValues before m_bad is overwritten, then holds this
        /// value as the start of a bad run.
        /// </summary>
        private void ResetToEnterBadState(QueryDataValue newValue)
        {
            Out();
            m_bad = newValue;
            m_state = State.StateEnterBad;
        }

        /// <summary>
        /// Closed runs come first so the output stays in time order. Clear runs only if the caller
        /// enumerates to the end.
        /// </summary>
        protected override IEnumerable<QueryDataValue> Flush()
        {
            foreach (QueryDataValue result in m_pendingValues)
                yield return result;

            foreach (QueryDataValue result in GetValuesFromCurrentSampling())
                yield return result;

            Clear();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The point fields keep their old values, but StateZero makes GetValuesFromCurrentSampling
        /// yield nothing, so none of them is emitted from this state.
        /// </summary>
        private void Clear()
        {
            m_state = State.StateZero;
            m_pendingValues.Clear();
        }

        /// <summary>
        /// AddRange enumerates the lazy sequence at once, capturing the current point references
        /// before the caller reassigns the fields.
        /// </summary>
        private void Out()
        {
            m_pendingValues.AddRange(GetValuesFromCurrentSampling());
        }

        /// <summary>
        /// The output order follows the state name, with m_enter always first and m_exit last when
        /// present.
        /// </summary>
        private IEnumerable<QueryDataValue> GetValuesFromCurrentSampling()
        {
            switch (m_state)
            {
                case State.StateEnterGood:
                    yield return m_enter;
                    break;

                case State.StateEnterBad:
                    yield return m_bad;
                    break;

                case State.StateEnterGoodMax:
                    yield return m_enter;
                    yield return m_max;
                    break;

                case State.StateEnterGoodMin:
                    yield return m_enter;
                    yield return m_min;
                    break;

                case State.StateEnterGoodMaxMin:
                    yield return m_enter;
                    yield return m_max;
                    yield return m_min;
                    break;

                case State.StateEnterGoodMaxExit:
                    yield return m_enter;
                    yield return m_max;
                    yield return m_exit;
                    break;

                case State.StateEnterGoodMinMax:
                    yield return m_enter;
                    yield return m_min;
                    yield return m_max;
                    break;

                case State.StateEnterGoodMinExit:
                    yield return m_enter;
                    yield return m_min;
                    yield return m_exit;
                    break;

                case State.StateEnterGoodMaxMinExit:
                    yield return m_enter;
                    yield return m_max;
                    yield return m_min;
                    yield return m_exit;
                    break;

                case State.StateEnterGoodMinMaxExit:
                    yield return m_enter;
                    yield return m_min;
                    yield return m_max;
                    yield return m_exit;
                    break;

                case State.StateZero:
                    break;
            }
        }

        #endregion
    }
}
