using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvonor.Epm.Common;
using Melvonor.Epm.Common.Queries;
using Xunit;

namespace Melvonor.Epm.Tests
{
    public class AggregateTests
    {
        private static readonly DateTime T0 = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly EpmNodeId Id = new EpmNodeId(42);
        private const uint Good = StatusCodes.GoodCode;
        private const uint Bad = StatusCodes.BadCode;
        private const uint NoData = StatusCodes.BadNoData;

        // 10 s intervals from T0.
        private static ReadProcessedDetails Details(int intervals)
        {
            return new ReadProcessedDetails(T0, T0.AddSeconds(10 * intervals), 10000, AggregateType.Unspecified);
        }

        private static DataValue V(double seconds, object value, uint quality = Good)
        {
            return new DataValue(T0.AddSeconds(seconds), quality, value);
        }

        // Feeds the raw values in order, ends the data and returns the results.
        private static List<TagValue> Run(CalculatorQueryEngine engine, TagType type, params DataValue[] values)
        {
            var results = new List<TagValue>();
            engine.ValueCalculated += (sender, e) => results.Add(e.Value);
            foreach (DataValue value in values)
            {
                engine.AddValue(new TagValue(Id, type, value));
            }

            engine.Finish();
            return results;
        }

        // Each expected result: seconds from T0, value (null for none), quality code.
        private static void Check(List<TagValue> results, params (double Seconds, double? Value, uint Quality)[] expected)
        {
            Assert.Equal(expected.Length, results.Count);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(T0.AddSeconds(expected[i].Seconds), results[i].Value.SourceTimestamp);
                Assert.Equal(expected[i].Quality, results[i].Value.Quality.Code);
                if (expected[i].Value == null)
                {
                    Assert.Null(results[i].Value.Value);
                }
                else
                {
                    Assert.Equal(expected[i].Value.Value, Convert.ToDouble(results[i].Value.Value), 9);
                }
            }
        }

        // Interval [10, 20) has no data in these.
        private static readonly DataValue[] MinMaxValues = { V(1, 5.0), V(2, 3.0), V(3, 1.0, Bad), V(25, 7.0) };

        private static readonly DataValue[] AverageValues = { V(-10, 10.0), V(5, 10.0), V(25, 20.0), V(35, 20.0) };

        [Fact]
        public void J15a_Interpolate_Linear_And_Stepped()
        {
            DataValue[] values = { V(-5, 0.0), V(5, 10.0), V(25, 30.0), V(35, 40.0) };
            List<TagValue> linear = Run(new InterpolateQueryEngine(Id, Details(3), false), TagType.Double, values);
            Check(linear, (0, 5, Good), (10, 15, Good), (20, 25, Good));
            Assert.Equal(Id, linear[0].TagIdentity);
            Assert.Equal(TagType.Double, linear[0].TagType);

            Check(Run(new InterpolateQueryEngine(Id, Details(3), true), TagType.Double, values),
                (0, 0, Good), (10, 10, Good), (20, 10, Good));
        }

        [Fact]
        public void J15b_Min()
        {
            List<TagValue> results = Run(new MinQueryEngine(Id, Details(3)), TagType.Double, MinMaxValues);
            Check(results, (0, 3, Good), (10, null, NoData), (20, 7, Good));
            Assert.Equal(TagType.Double, results[0].TagType);
        }

        [Fact]
        public void J15c_Max()
        {
            Check(Run(new MaxQueryEngine(Id, Details(3)), TagType.Double, MinMaxValues),
                (0, 5, Good), (10, null, NoData), (20, 7, Good));
        }

        [Fact]
        public void J15d_MinActualTime()
        {
            // The ignored bad sample makes the first interval UncertainSubnormal.
            Check(Run(new MinActualTimeQueryEngine(Id, Details(3)), TagType.Double, MinMaxValues),
                (2, 3, StatusCodes.UncertainSubnormal), (10, null, NoData), (25, 7, Good));
        }

        [Fact]
        public void J15e_MaxActualTime()
        {
            Check(Run(new MaxActualTimeQueryEngine(Id, Details(3)), TagType.Double, MinMaxValues),
                (1, 5, StatusCodes.UncertainSubnormal), (10, null, NoData), (25, 7, Good));
        }

        [Fact]
        public void J15f_Range()
        {
            Check(Run(new RangeQueryEngine(Id, Details(3)), TagType.Double, V(1, 5.0), V(2, 3.0), V(4, 10.0), V(25, 7.0)),
                (0, 7, Good), (10, null, NoData), (20, 0, Good));
        }

        [Fact]
        public void J15g_Total()
        {
            // The empty interval is 0 as a later value bounds it.
            List<TagValue> results = Run(new TotalQueryEngine(Id, Details(3)), TagType.Double, V(1, 2.5), V(2, 3.0), V(25, 4.0));
            Check(results, (0, 5.5, Good), (10, 0, Good), (20, 4, Good));
            Assert.IsType<double>(results[1].Value.Value);
        }

        [Fact]
        public void J15h_TotalizeAverage_Stepped()
        {
            // Value times milliseconds; the empty interval holds the last value.
            Check(Run(new TotalizeAverageEngine(Id, Details(3), true), TagType.Double, AverageValues),
                (0, 100000, Good), (10, 100000, Good), (20, 150000, Good));
        }

        [Fact]
        public void J15i_TimeAverage_Linear()
        {
            // The empty interval is interpolated between 10 at 5 s and 20 at 25 s.
            Check(Run(new TimeAverageEngine(Id, Details(3), false), TagType.Double, AverageValues),
                (0, 10.625, Good), (10, 15, Good), (20, 19.375, Good));

            // Only a bad value before the start: the first two intervals have no early bound.
            Check(Run(new TimeAverageEngine(Id, Details(3), false), TagType.Double, V(-5, 1.0, Bad), V(25, 20.0)),
                (0, null, NoData), (10, null, NoData), (20, 20, StatusCodes.UncertainCode));
        }

        [Fact]
        public void J15j_Trend()
        {
            // The bound values before the start and after the end are part of the trend; the empty
            // interval gives nothing.
            List<TagValue> results = Run(new TrendEngine(Id, Details(3)), TagType.Double,
                V(-5, 1.0), V(1, 5.0), V(2, 9.0), V(3, 2.0), V(4, 6.0), V(25, 3.0), V(35, 4.0));
            Check(results, (-5, 1, Good), (2, 9, Good), (4, 6, Good), (25, 3, Good), (35, 4, Good));
        }

        [Fact]
        public void J15k_NumberOfTransitions()
        {
            // The value before the start is the baseline; the last interval lacks an end bound.
            List<TagValue> results = Run(new NumberOfTransitionsEngine(Id, Details(3)), TagType.Bit,
                V(-5, false), V(1, true), V(2, true), V(3, false), V(25, true));
            Check(results, (0, 2, Good), (10, 0, Good), (20, 1, StatusCodes.UncertainCode));
            Assert.Equal(TagType.Int, results[0].TagType);
        }

        [Fact]
        public void J15l_Start()
        {
            List<TagValue> results = Run(new StartEngine(Id, Details(3)), TagType.Int, V(1, 5), V(2, 6), V(25, 7, Bad), V(26, 8));
            Check(results, (1, 5, Good), (10, null, NoData), (25, 7, Bad));
            Assert.Equal(TagType.Undefined, results[1].TagType);
        }

        [Fact]
        public void J15m_WorstQuality()
        {
            Check(Run(new WorstQualityEngine(Id, Details(3)), TagType.String,
                    V(1, "a"), V(2, "b", StatusCodes.UncertainCode), V(25, "c", StatusCodes.BadTypeMismatch), V(26, "d", StatusCodes.UncertainCode)),
                (0, 0x40000000, Good), (10, null, NoData), (20, unchecked((int)StatusCodes.BadTypeMismatch), Good));
        }

        [Fact]
        public void J15n_PercentGood_DurationGood()
        {
            // Good from before the start to 4 s, from 6 s until 25 s.
            DataValue[] values = { V(-5, 1.0), V(4, 1.0, Bad), V(6, 1.0), V(25, 1.0, Bad) };
            Check(Run(new DurationGoodEngine(Id, Details(3)), TagType.Double, values),
                (0, 8000, Good), (10, 10000, Good), (20, 5000, Good));
            Check(Run(new PercentGoodEngine(Id, Details(3)), TagType.Double, values),
                (0, 80, Good), (10, 100, Good), (20, 50, Good));
        }

        [Fact]
        public void J15o_PercentBad_DurationBad()
        {
            // Bad from 4 s to 25 s, across the empty interval.
            DataValue[] values = { V(-5, 1.0), V(4, 1.0, Bad), V(25, 1.0) };
            Check(Run(new DurationBadEngine(Id, Details(3)), TagType.Double, values),
                (0, 6000, Good), (10, 10000, Good), (20, 5000, Good));
            Check(Run(new PercentBadEngine(Id, Details(3)), TagType.Double, values),
                (0, 60, Good), (10, 100, Good), (20, 50, Good));
        }

        [Fact]
        public void J15p_PercentInState0_DurationInState0()
        {
            // 0 from before the start to 4 s, from 6 s until 25 s.
            DataValue[] values = { V(-5, 0), V(4, 3), V(6, 0), V(25, 1) };
            Check(Run(new DurationInState0Engine(Id, Details(3)), TagType.Int, values),
                (0, 8000, Good), (10, 10000, Good), (20, 5000, Good));
            Check(Run(new PercentInState0Engine(Id, Details(3)), TagType.Int, values),
                (0, 80, Good), (10, 100, Good), (20, 50, Good));
        }

        [Fact]
        public void J15q_PercentInState1_DurationInState1()
        {
            // True from 4 s to 25 s; a bad value leaves the state unknown.
            DataValue[] values = { V(-5, false), V(4, true), V(25, true, Bad) };
            Check(Run(new DurationInState1Engine(Id, Details(3)), TagType.Bit, values),
                (0, 6000, Good), (10, 10000, Good), (20, 5000, Good));
            Check(Run(new PercentInState1Engine(Id, Details(3)), TagType.Bit, values),
                (0, 60, Good), (10, 100, Good), (20, 50, Good));
        }

        [Fact]
        public void J15_Zero_Interval_Is_One_Interval_From_Start_To_End()
        {
            var engine = new MinQueryEngine(Id, new ReadProcessedDetails(T0, T0.AddSeconds(30), 0, AggregateType.Minimum));
            Task<List<TagValue>> run = Task.Run(() => Run(engine, TagType.Double, V(1, 2.0), V(5, 4.0), V(12, 1.0)));
            Assert.True(run.Wait(TimeSpan.FromSeconds(10)), "the engine never left its first interval");
            Check(run.Result, (0, 1, Good));
        }

        [Fact]
        public void J15_Last_Interval_Ends_At_End()
        {
            // [20 s, 25 s) is the last interval: 5 s long, and a reading after the end lies outside it.
            var details = new ReadProcessedDetails(T0, T0.AddSeconds(25), 10000, AggregateType.Unspecified);
            Check(Run(new DurationGoodEngine(Id, details), TagType.Double, V(-1, 1.0)),
                (0, 10000, Good), (10, 10000, Good), (20, 5000, Good));
            Check(Run(new PercentGoodEngine(Id, details), TagType.Double, V(-1, 1.0)),
                (0, 100, Good), (10, 100, Good), (20, 100, Good));
            Check(Run(new TimeAverageEngine(Id, details, false), TagType.Double, V(-5, 10.0), V(5, 10.0), V(15, 10.0), V(22, 10.0), V(29, 80.0)),
                (0, 10, Good), (10, 10, Good), (20, 19, Good));
            Check(Run(new TimeAverageEngine(Id, details, false), TagType.Double, V(-5, 10.0), V(5, 10.0), V(15, 10.0), V(28, 80.0)),
                (0, 10, Good), (10, 16.730769230769, Good), (20, 50.384615384615, Good));
        }

        [Fact]
        public void Bad_Value_Inside_An_Interval()
        {
            // A bad reading between the two readings used makes the interpolation uncertain, also
            // when it lies in the interval before the boundary.
            Check(Run(new InterpolateQueryEngine(Id, Details(2), false), TagType.Double, V(-5, 0.0), V(5, 10.0), V(7, 0.0, Bad), V(15, 20.0)),
                (0, 5, Good), (10, 15, StatusCodes.UncertainCode));

            // One bad value makes the total bad.
            Check(Run(new TotalQueryEngine(Id, Details(2)), TagType.Double, V(1, 1.0), V(2, 1.0, Bad), V(3, 1.0), V(15, 2.0)),
                (0, null, Bad), (10, 2, Good));

            // A bad point lowers the integral's quality but adds nothing to it.
            Check(Run(new TotalizeAverageEngine(Id, Details(1), true), TagType.Double, V(-5, 1.0), V(5, 100.0, Bad), V(15, 1.0)),
                (0, 10000, StatusCodes.UncertainCode));

            // An interval that ends on a bad value makes the next one uncertain too.
            Check(Run(new NumberOfTransitionsEngine(Id, Details(3)), TagType.Int, V(-5, 0), V(5, 1), V(6, 0, Bad), V(15, 1), V(25, 1), V(35, 1)),
                (0, 1, StatusCodes.UncertainCode), (10, 0, StatusCodes.UncertainCode), (20, 0, Good));
        }

        [Fact]
        public void Bound_Values_Before_Start_And_After_End()
        {
            // Without a value before the start the first boundary has no data.
            Check(Run(new InterpolateQueryEngine(Id, Details(2), false), TagType.Double, V(5, 10.0), V(15, 20.0)),
                (0, null, NoData), (10, 15, Good));

            // A bad value before the start is replaced by the last good one and lowers the quality.
            Check(Run(new InterpolateQueryEngine(Id, Details(1), false), TagType.Double, V(-10, 0.0), V(-5, 1.0, Bad), V(10, 20.0)),
                (0, 10, StatusCodes.UncertainCode));

            // An empty last interval totals 0 only with a value after the end.
            Check(Run(new TotalQueryEngine(Id, Details(2)), TagType.Double, V(-5, 1.0), V(5, 2.0), V(25, 3.0)),
                (0, 2, Good), (10, 0, Good));
            Check(Run(new TotalQueryEngine(Id, Details(2)), TagType.Double, V(-5, 1.0), V(5, 2.0)),
                (0, 2, Good), (10, null, Bad));

            // Min takes no bound values, nor values of a type it does not handle.
            var min = new MinQueryEngine(Id, Details(2));
            min.AddValue(new TagValue(Id, TagType.String, V(1, "0")));
            Check(Run(min, TagType.Double, V(-5, 1.0), V(5, 2.0), V(25, 0.0)),
                (0, 2, Good), (10, null, NoData));

            // With no values at all, every interval has no data.
            Check(Run(new TotalizeAverageEngine(Id, Details(2), false), TagType.Double),
                (0, null, NoData), (10, null, NoData));
        }
    }
}
