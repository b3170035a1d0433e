/*
 * Runs the libraries end to end on data it builds and prints each outcome to the console. It
 * writes one log line and reads the record file back, then feeds five raw values to two aggregate
 * engines, then raises and acknowledges a condition, and finally round-trips a dataset through
 * XML. Aggregate results arrive only through each engine's ValueCalculated event.
 */
using System;
using System.IO;
using BraleZa;
using Melvonor.Epm.AddressSpaceModel;
using Melvonor.Epm.Common;
using Melvonor.Epm.Common.Queries;
using DataValue = Melvonor.Epm.Common.DataValue;

namespace Melvonor.Epm.Example
{
    /// <summary>
    /// Uses the three libraries as a caller does, on data it makes.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Anchor for every raw timestamp below: the first value lies 2 s before it and the last 25
        /// s after it, outside the 20 s range.
        /// </summary>
        private static readonly DateTime s_start = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The caller's notifier: prints each condition it is given.
        /// </summary>
        private sealed class ConsoleNotifier : IEventNotifier<IConditionEvent>
        {
            public void ReportEvent(IConditionEvent data)
            {
                Console.WriteLine("Condition reported: {0}, comment '{1}'", data.Message.Text, data.Comment.Value.Text);
            }
        }

        /// <summary>
        /// The caller's condition.
        /// </summary>
        private sealed class LevelHighCondition : AcknowledgeableConditionEvent
        {
            /// <summary>
            /// Node id 7 in namespace 2 is the same id the dataset field in Main uses.
            /// </summary>
            public LevelHighCondition(IEventNotifier<IConditionEvent> notifier)
                : base(notifier, new NodeIdentifier(7u, 2), 500, "Level high")
            {
            }
        }

        public static void Main()
        {
            // Logging through the BraleZa logger the factory loads.
            ILogger logger = LoggerFactory.Create("BraleZa");
            // Has no extension; the read-back appends '.log.rec', so it depends on the logger
            // naming its record file that way.
            string file = Path.Combine(Path.GetTempPath(), "example");
            logger.Open("Example", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.FileNameUseExtension, 32);
            logger.Info("Example", "started");
            // Closed first, so the file is read only after the logging session has ended.
            logger.Close();
            Console.WriteLine("Log: " + File.ReadAllText(file + ".log.rec").Trim());

            // Two aggregates, one value per 10 s interval over two intervals.
            DataValue[] raw =
            {
                new DataValue(s_start.AddSeconds(-2), StatusCodes.GoodCode, 4.0),
                new DataValue(s_start.AddSeconds(1), StatusCodes.GoodCode, 5.0),
                new DataValue(s_start.AddSeconds(4), StatusCodes.GoodCode, 3.0),
                new DataValue(s_start.AddSeconds(12), StatusCodes.GoodCode, 8.0),
                new DataValue(s_start.AddSeconds(25), StatusCodes.GoodCode, 9.0),
            };
            // 20 s at 10000 ms per interval gives two intervals, starting at 0 s and 10 s. The
            // first holds the values at 1 s (5.0) and 4 s (3.0); the second holds the one at 12 s
            // (8.0).
            var details = new ReadProcessedDetails(s_start, s_start.AddSeconds(20), 10000, AggregateType.Minimum);
            Aggregate("Min", new MinQueryEngine(new EpmNodeId(1), details), raw);
            Aggregate("Interpolate", new InterpolateQueryEngine(new EpmNodeId(1), details, false), raw);

            // A condition raised and acknowledged.
            var condition = new LevelHighCondition(new ConsoleNotifier());
            condition.Enable();
            condition.Acknowledge(condition.EventId, "seen");
            Console.WriteLine("Acked state: " + condition.AckedState.Value.Text);

            // A dataset through its XML.
            var dataset = new DatasetData { Period = new RecentPeriod(1, PeriodType.Day) };
            dataset.Fields.Add(new DatasetField(new NodeIdentifier(7u, 2), "level", new CalculateMode(AggregateType.Minimum, TimeSpan.FromSeconds(10))));
            DatasetData read = DatasetData.FromXml(dataset.ToXml());
            Console.WriteLine("Dataset read back: {0} field '{1}', {2}", read.Fields.Count, read.Fields[0].Alias, read.Period.Equals(dataset.Period) ? "same period" : "other period");
        }

        private static void Aggregate(string name, CalculatorQueryEngine engine, DataValue[] raw)
        {
            // Subscribed before the first AddValue, so results raised while values arrive are
            // printed too.
            engine.ValueCalculated += (sender, e) =>
                Console.WriteLine("{0} {1:HH:mm:ss}: {2} (0x{3:X8})", name, e.Value.Value.SourceTimestamp, e.Value.Value.Value, e.Value.Value.Quality.Code);
            foreach (DataValue value in raw)
            {
                // Each value gets the same EpmNodeId(1) the engine was built for, typed Double, in
                // time order.
                engine.AddValue(new TagValue(new EpmNodeId(1), TagType.Double, value));
            }

            engine.Finish();
        }
    }
}
