/*
 * Exercises the dataset model: how each query mode turns a time period and an optional UTC offset
 * into history read details, and how modes and periods clone, compare and dispatch to a visitor.
 * It also checks that datasets survive XML round trips. Several tests build legacy objects
 * (deprecated query data, version-1 modes, v1.0 extension objects, database query resources) and
 * check that reading them yields the current DatasetData and modes. The static start time and
 * one-hour period are fixed inputs shared by most tests. NewDataset supplies a two-field dataset,
 * and AssertSameDataset compares datasets field by field in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Melvonor.Epm.AddressSpaceModel;
using Melvonor.Epm.Common;
using Melvonor.Epm.Common.DB;
using Xunit;
using Deprecated = Melvonor.Epm.Deprecated;
using Version1 = Melvonor.Epm.Deprecated.Version1;

namespace Melvonor.Epm.Tests
{
    public class DatasetTests
    {
        /// <summary>
        /// The kind is Unspecified, so conversions without an explicit offset depend on the
        /// machine's local zone; that is why those asserts compare against ToUniversalTime() rather
        /// than a fixed hour.
        /// </summary>
        private static readonly DateTime s_start = new DateTime(2020, 1, 1, 10, 0, 0);
        private static readonly TimeInterval s_period = new TimeInterval(s_start, s_start.AddHours(1));
        /// <summary>
        /// An offset of UTC−3: a local 10:00 under this offset is 13:00 UTC, the value the
        /// offset-based asserts expect.
        /// </summary>
        private static readonly TimeSpan s_offset = TimeSpan.FromHours(-3);

        /// <summary>
        /// Builds an hour on the test day with Utc kind, so equality also checks the Kind the
        /// conversion produces.
        /// </summary>
        private static DateTime Utc(int hour)
        {
            return new DateTime(2020, 1, 1, hour, 0, 0, DateTimeKind.Utc);
        }

        [Fact]
        public void J16_DatasetModes_ToHistoryReadDetails()
        {
            DatasetMode[] modes =
            {
                new CalculateMode(AggregateType.Average, TimeSpan.FromMinutes(1)),
                new TrendMode(),
                new RawByPeriod(true),
                new RawByNumberOfValues(s_start, 50),
            };
            // Every mode must apply the period and offset the same way for the start time: 10:00 −
            // (−3 h) = 13:00 UTC with Kind Utc, and without an offset the plain local-to-UTC
            // conversion.
            foreach (DatasetMode mode in modes)
            {
                HistoryReadDetails withOffset = mode.ToHistoryReadDetails(s_period, s_offset);
                Assert.Equal(Utc(13), withOffset.StartTime);
                Assert.Equal(DateTimeKind.Utc, withOffset.StartTime.Kind);
                Assert.Equal(s_start.ToUniversalTime(), mode.ToHistoryReadDetails(s_period).StartTime);
            }

            // Calculate mode maps to processed details: the end time 11:00 becomes 14:00 UTC, and
            // the 1-minute sample interval is sent as 60000 milliseconds.
            var calculate = (ReadProcessedDetails)modes[0].ToHistoryReadDetails(s_period, s_offset);
            Assert.Equal(Utc(14), calculate.EndTime);
            Assert.Equal(60000, calculate.ProcessingInterval);
            Assert.Equal(AggregateType.Average, calculate.AggregateType);

            // A trend mode built without an interval defaults to 10000 ms, that is 10 seconds,
            // with the Trend aggregate.
            var trend = (ReadProcessedDetails)modes[1].ToHistoryReadDetails(s_period);
            Assert.Equal(s_start.AddHours(1).ToUniversalTime(), trend.EndTime);
            Assert.Equal(10000, trend.ProcessingInterval);
            Assert.Equal(AggregateType.Trend, trend.AggregateType);

            // Raw by period asks for no value limit (0) and passes its bounds flag through.
            var raw = (ReadRawModifiedDetails)modes[2].ToHistoryReadDetails(s_period, s_offset);
            Assert.Equal(Utc(14), raw.EndTime);
            Assert.Equal(0, raw.NumValuesPerNode);
            Assert.True(raw.ReturnBounds);

            // Raw by count still converts with a null period, and the two-argument constructor
            // leaves bounds off.
            var byCount = (ReadRawModifiedDetails)modes[3].ToHistoryReadDetails(null);
            Assert.Equal(50, byCount.NumValuesPerNode);
            Assert.False(byCount.ReturnBounds);

            // Unspecified is refused both at construction and through the setter, so a calculate
            // mode cannot reach the read details without an aggregate.
            Assert.Throws<ArgumentException>(() => new CalculateMode(AggregateType.Unspecified));
            Assert.Throws<ArgumentException>(() => new CalculateMode().CalculateType = AggregateType.Unspecified);

            // A recent period resolves against the current clock, so the end is checked against
            // DateTime.Now within a minute rather than exactly.
            TimeInterval recent = DatasetPeriod.ToTimeInterval(new RecentPeriod(2, PeriodType.Hour));
            Assert.Equal(TimeSpan.FromHours(2), recent.EndTime - recent.StartTime);
            Assert.True(DateTime.Now - recent.EndTime < TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Records the name of each visit method called, so the test can check which overload
        /// Accept dispatches to and in what order.
        /// </summary>
        private class Visitor : IDatasetModeVisitor
        {
            public List<string> Visited = new List<string>();
            public void VisitCalculateMode(CalculateMode queryMode) { Visited.Add("Calculate"); }
            public void VisitRawByNumberOfValues(RawByNumberOfValues queryMode) { Visited.Add("Count"); }
            public void VisitRawByPeriod(RawByPeriod queryMode) { Visited.Add("Raw"); }
            public void VisitTrendMode(TrendMode queryMode) { Visited.Add("Trend"); }
        }

        [Fact]
        public void DatasetModes_Clone_Equals_Accept()
        {
            DatasetMode[] modes =
            {
                new CalculateMode(AggregateType.Maximum, TimeSpan.FromSeconds(30)),
                new TrendMode(TimeSpan.FromSeconds(30)),
                new RawByPeriod(true),
                new RawByNumberOfValues(s_start, 5, true),
            };
            var visitor = new Visitor();
            // Each clone must be a distinct but equal object, and calling Accept on the clone
            // shows it kept its concrete type.
            foreach (DatasetMode mode in modes)
            {
                object clone = mode.Clone();
                Assert.NotSame(mode, clone);
                Assert.Equal(mode, clone);
                ((DatasetMode)clone).Accept(visitor);
            }
            Assert.Equal(new[] { "Calculate", "Trend", "Raw", "Count" }, visitor.Visited);

            // Each NotEqual changes one constructor argument, showing that aggregate, interval,
            // bounds flag and count all take part in equality; the last shows that two different
            // mode types are not equal.
            Assert.NotEqual(modes[0], new CalculateMode(AggregateType.Minimum, TimeSpan.FromSeconds(30)));
            Assert.NotEqual(modes[0], new CalculateMode(AggregateType.Maximum, TimeSpan.FromSeconds(31)));
            Assert.NotEqual(modes[1], new TrendMode(TimeSpan.FromSeconds(31)));
            Assert.NotEqual(modes[2], new RawByPeriod(false));
            Assert.NotEqual(modes[3], new RawByNumberOfValues(s_start, 6, true));
            Assert.NotEqual<object>(modes[1], modes[0]);
        }

        [Fact]
        public void DatasetPeriods_Rules()
        {
            // A TimeInterval passes through ToTimeInterval as the same instance, not a copy.
            Assert.Same(s_period, DatasetPeriod.ToTimeInterval(s_period));
            Assert.Equal(TimeSpan.FromHours(1), DatasetPeriod.ToTimeSpan(s_period));
            Assert.Throws<ArgumentNullException>(() => DatasetPeriod.ToTimeInterval(null));

            // TimeInterval drops sub-second parts: a start of 10:00:00.730 is stored as 10:00:00.
            var truncated = new TimeInterval(s_start.AddMilliseconds(730), s_start.AddSeconds(1));
            Assert.Equal(s_start, truncated.StartTime);

            TimeInterval month = DatasetPeriod.ToTimeInterval(new RecentPeriod(1, PeriodType.Month));
            // Month periods go back by one calendar month from the end, not by a fixed number of
            // days.
            Assert.Equal(month.EndTime.AddMonths(-1), month.StartTime);

            // Construction rejects the None unit and a zero count.
            Assert.Throws<ArgumentException>(() => new RecentPeriod(1, PeriodType.None));
            Assert.Throws<ArgumentException>(() => new RecentPeriod(0, PeriodType.Day));
            Assert.Equal(new RecentPeriod(3, PeriodType.Day), new RecentPeriod(3, PeriodType.Day).Clone());
            Assert.NotEqual(new RecentPeriod(3, PeriodType.Day), new RecentPeriod(3, PeriodType.Minute));
        }

        /// <summary>
        /// Builds two fields, one with an alias and a calculate mode and one without an alias using
        /// raw-by-count with bounds, so round trips cover both shapes.
        /// </summary>
        private static DatasetData NewDataset()
        {
            var data = new DatasetData { Period = s_period };
            data.Fields.Add(new DatasetField(new NodeIdentifier(7u, 2), "alias", new CalculateMode(AggregateType.Total, TimeSpan.FromMinutes(5))));
            data.Fields.Add(new DatasetField(new NodeIdentifier("Tag1", 1), new RawByNumberOfValues(s_start, 10, true)));
            return data;
        }

        /// <summary>
        /// Fields are compared by index, so a reader that reorders fields fails even when the same
        /// fields are present.
        /// </summary>
        private static void AssertSameDataset(DatasetData expected, DatasetData actual)
        {
            Assert.Equal(expected.Period, actual.Period);
            Assert.Equal(expected.Fields.Count, actual.Fields.Count);
            for (int i = 0; i < expected.Fields.Count; i++)
            {
                Assert.Equal(expected.Fields[i].Identity, actual.Fields[i].Identity);
                Assert.Equal(expected.Fields[i].Mode, actual.Fields[i].Mode);
                Assert.Equal(expected.Fields[i].Alias, actual.Fields[i].Alias);
            }
        }

        /// <summary>
        /// Serializes with XmlSerializer, the layout used here for the legacy query data, so
        /// DatasetData.FromXml is tested against that layout as well as its own.
        /// </summary>
        private static string ToXmlSerializerXml<T>(T instance)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, instance);
                return writer.ToString();
            }
        }

        [Fact]
        public void J17_DatasetXml_RoundTrips()
        {
            DatasetData data = NewDataset();
            AssertSameDataset(data, DatasetData.FromXml(data.ToXml()));

            // The chart text is kept verbatim beside the dataset.
            var chart = DatasetAndChartData.FromXml(new DatasetAndChartData(data, "<chart/>").ToXml());
            Assert.Equal("<chart/>", chart.Chart);
            AssertSameDataset(data, chart.Dataset);

            // Legacy query data holds one mode with its own period; reading it must move the
            // period (2 days) to the dataset and give each field the converted mode.
            var queryData = new Deprecated.QueryData
            {
                QueryMode = new Deprecated.CalculateMode
                {
                    CalculateType = Deprecated.AggregateTypeDeprecated.Maximum,
                    SampleIntervalTicks = TimeSpan.FromMinutes(1).Ticks,
                    Period = new Deprecated.PeriodDeprecated { PeriodType = Deprecated.PeriodTypeDeprecated.Day, Count = 2 },
                },
            };
            queryData.Fields.Add(new Version1.DatasetField { Identity = new NodeIdentifier(9u, 3) });
            DatasetData fromQuery = DatasetData.FromXml(ToXmlSerializerXml(queryData));
            Assert.Equal(new RecentPeriod(2, PeriodType.Day), fromQuery.Period);
            Assert.Equal(new NodeIdentifier(9u, 3), Assert.Single(fromQuery.Fields).Identity);
            // The interval, stored as the ticks of one minute, reads back as a one-minute
            // CalculateMode with the matching aggregate.
            Assert.Equal(new CalculateMode(AggregateType.Maximum, TimeSpan.FromMinutes(1)), fromQuery.Fields[0].Mode);

            // Null buffer sizes and initial values are written for two symbols; reading fills in a
            // buffer size of 1 and a null initial value for each symbol.
            var table = new InputTable(new SerializableNodeSet(), new[] { "a", "b" }, new[] { true, false }, null, null, new object[] { 1.5, "x" });
            InputTable tableRead = InputTable.FromXml(table.ToXml());
            Assert.Equal(table.Symbols, tableRead.Symbols);
            Assert.Equal(table.MonitorChanges, tableRead.MonitorChanges);
            Assert.Equal(table.TestValues, tableRead.TestValues);
            Assert.Equal(new[] { 1, 1 }, tableRead.BufferSize);
            Assert.Equal(new object[] { null, null }, tableRead.InitialValues);

            // Null or empty XML gives an empty object rather than an exception.
            Assert.Empty(DatasetData.FromXml(null).Fields);
            Assert.Equal(string.Empty, DatasetAndChartData.FromXml("").Chart);
        }

        /// <summary>
        /// One instance of each version-1 mode. In this format the period lives on the mode, and
        /// the trend mode uses a recent period of 4 minutes.
        /// </summary>
        private static Version1.DatasetModeDeprecated[] Version1Modes()
        {
            return new Version1.DatasetModeDeprecated[]
            {
                new Version1.CalculateMode { CalculateType = AggregateType.Delta, SampleInterval = TimeSpan.FromMinutes(2), Period = s_period },
                new Version1.TrendMode { SampleInterval = TimeSpan.FromMinutes(3), Period = new RecentPeriod(4, PeriodType.Minute) },
                new Version1.RawByPeriod { BoundValues = true, Period = s_period },
                new Version1.RawByNumberOfValues { StartTime = s_start, ValuesPerField = 8, BoundValues = true },
            };
        }

        [Fact]
        public void J18_OldFormats_Convert()
        {
            Version1.DatasetModeDeprecated[] old = Version1Modes();
            // ToDatasetMode keeps the mode settings but drops the period, so each result equals a
            // current mode built from the same values.
            Assert.Equal(new CalculateMode(AggregateType.Delta, TimeSpan.FromMinutes(2)), old[0].ToDatasetMode());
            Assert.Equal(new TrendMode(TimeSpan.FromMinutes(3)), old[1].ToDatasetMode());
            Assert.Equal(new RawByPeriod(true), old[2].ToDatasetMode());
            Assert.Equal(new RawByNumberOfValues(s_start, 8, true), old[3].ToDatasetMode());
            // Old modes still expose history read details directly.
            Assert.Equal(AggregateType.Delta, ((ReadProcessedDetails)old[0].HistoryReadDetails).AggregateType);

            // A deprecated dataset takes its period from its mode: the trend's 4-minute recent
            // period becomes the dataset period, and each field gets the converted trend mode.
            var deprecated = new Deprecated.DatasetDataDeprecated { Mode = old[1] };
            deprecated.Fields.Add(new Version1.DatasetField { Identity = new NodeIdentifier(5u, 1) });
            DatasetData converted = deprecated.ToDatasetData();
            Assert.Equal(new RecentPeriod(4, PeriodType.Minute), converted.Period);
            Assert.Equal(new TrendMode(TimeSpan.FromMinutes(3)), Assert.Single(converted.Fields).Mode);

            // An older raw mode with an explicit start and end converts both to a dataset period
            // and to a version-1 raw mode that carries that period.
            var oldRaw = new Deprecated.RawByPeriod
            {
                BoundValues = true,
                Period = new Deprecated.PeriodDeprecated { StartTime = s_start, EndTime = s_start.AddHours(1) },
            };
            Assert.Equal(s_period, oldRaw.ToDatasetPeriod());
            Assert.Equal(s_period, ((Version1.RawByPeriod)oldRaw.ToDatasetMode()).Period);

            // A v1.0 object stores the deprecated type as data-contract XML; its tag string
            // selects the conversion path, which must produce the same dataset as ToDatasetData.
            var v10 = new Deprecated.DatasetAndChartDataDeprecated { Dataset = deprecated, Chart = "c" };
            var v10Object = new EpmExtensionObject(DataContractXmlHelper.ToXml(v10)) { Tag = "Melvonor Plant Manager Dataset And Chart Data v1.0" };
            DatasetAndChartData read10 = v10Object.ReadDatasetAndChartData();
            Assert.Equal("c", read10.Chart);
            AssertSameDataset(converted, read10.Dataset);

            // A current-format object carries DatasetAndChartData.Tag and reads back unchanged.
            var v11Object = new EpmExtensionObject(new DatasetAndChartData(NewDataset(), "d").ToXml()) { Tag = DatasetAndChartData.Tag };
            AssertSameDataset(NewDataset(), v11Object.ReadDatasetAndChartData().Dataset);

            // Each reader checks the tag, so reading a file object as a dataset, or a dataset
            // object as file content, throws the unknown-tag exception.
            var fileObject = new EpmExtensionObject(new FileContentData("file", "text").ToXml()) { Tag = FileContentData.Tag };
            Assert.Equal("text", fileObject.ReadFileResourceContent().Content);
            Assert.Throws<EpmExtensionUnknownTagException>(() => fileObject.ReadDatasetAndChartData());
            Assert.Throws<EpmExtensionUnknownTagException>(() => v11Object.ReadFileResourceContent());
        }

        [Fact]
        public void J18_OldDataset_Without_Fields_Reads_As_Default_Dataset()
        {
            // With Fields null, the mode's period is not applied either: the result equals a
            // default DatasetData, with its default period and no fields, while the chart text
            // still comes through.
            var v10 = new Deprecated.DatasetAndChartDataDeprecated
            {
                Dataset = new Deprecated.DatasetDataDeprecated { Fields = null, Mode = Version1Modes()[1] },
                Chart = "c",
            };
            var v10Object = new EpmExtensionObject(DataContractXmlHelper.ToXml(v10)) { Tag = "Melvonor Plant Manager Dataset And Chart Data v1.0" };
            DatasetAndChartData read = v10Object.ReadDatasetAndChartData();
            Assert.Equal("c", read.Chart);
            AssertSameDataset(new DatasetData(), read.Dataset);
        }

        [Fact]
        public void J18_QueryDataDB_Resource_RoundTrip()
        {
            // Raw XML in the stored database layout: a trend mode with 600000000 ticks (600000000
            // × 100 ns = 60 s) and a 3-hour recent period, and one field with an identifier and an
            // RGB colour.
            var resource = new ResourceObjectData
            {
                XmlConfiguration =
                    "<QueryDataDB xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
                    "<QueryMode xsi:type=\"TrendMode\"><SampleIntervalTicks>600000000</SampleIntervalTicks>" +
                    "<Period><PeriodType>Hour</PeriodType><Count>3</Count></Period></QueryMode>" +
                    "<Fields><QueryFieldDB><Identity><Identifier>42</Identifier></Identity>" +
                    "<Color><Red>1</Red><Green>2</Green><Blue>3</Blue></Color></QueryFieldDB></Fields></QueryDataDB>",
            };
            QueryDataDB query = QueryDataDB.LoadFromResource(resource);
            Assert.Equal(new QueryFieldDB(new EpmNodeId(42), new Color(1, 2, 3)), Assert.Single(query.Fields));

            // Saving into a fresh resource and loading again must give an equal field with an
            // equal hash code, and the mode must still convert to the 3-hour period and the
            // 1-minute interval.
            var saved = new ResourceObjectData();
            query.SaveToResource(saved);
            QueryDataDB reloaded = QueryDataDB.LoadFromResource(saved);
            Assert.Equal(query.Fields[0], Assert.Single(reloaded.Fields));
            Assert.Equal(query.Fields[0].GetHashCode(), reloaded.Fields[0].GetHashCode());
            Assert.Equal(new RecentPeriod(3, PeriodType.Hour), reloaded.QueryMode.ToDatasetPeriod());
            Assert.Equal(TimeSpan.FromMinutes(1), ((Version1.TrendMode)reloaded.QueryMode.ToDatasetMode()).SampleInterval);

            // A resource with no XML configuration is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => QueryDataDB.LoadFromResource(new ResourceObjectData()));
        }

        [Fact]
        public void J19_ExtensionObject_RoundTrip_And_Checksum()
        {
            // Non-ASCII content checks that the text survives as UTF-8.
            var extension = new EpmExtensionObject("ação 1") { Tag = "tag" };
            string xml = extension.ToXml();
            EpmExtensionObject read = EpmExtensionObject.FromXml(xml);
            Assert.Equal("ação 1", read.Content);
            Assert.Equal("tag", read.Tag);

            // The XML holds the content as Base64 of its UTF-8 bytes; swapping in the Base64 of
            // different text keeps the Base64 valid, so the CryptographicException shows that a
            // checksum over the content is verified on read.
            string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes("ação 1"));
            Assert.Contains(encoded, xml);
            string changed = xml.Replace(encoded, Convert.ToBase64String(Encoding.UTF8.GetBytes("ação 2")));
            Assert.Throws<CryptographicException>(() => EpmExtensionObject.FromXml(changed));

            // Null XML gives the default tag, and XML in the older layout, with plain-text content
            // and no checksum, is still read.
            Assert.Equal(EpmExtensionObjectTags.Default, EpmExtensionObject.FromXml(null).Tag);
            EpmExtensionObject old = EpmExtensionObject.FromXml("<EpmExtensionObject><Tag>t</Tag><Content>plain</Content></EpmExtensionObject>");
            Assert.Equal("t", old.Tag);
            Assert.Equal("plain", old.Content);
        }
    }
}
