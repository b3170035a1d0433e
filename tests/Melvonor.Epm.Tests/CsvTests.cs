/*
 * Tests CsvReaderCollection: a derived reader turns each data row into a record, rows it cannot
 * use are reported through ReadError and the Errors flags, and a stream-based enumerator can be
 * reset and reread. Further facts cover quoted fields, blank lines, rows with too few fields and
 * an unclosed quote, then the CsvValue parsing helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Melvonor.Epm.Common;
using Xunit;

namespace Melvonor.Epm.Tests
{
    public class CsvTests
    {
        /// <summary>Reads "Name,Count" lines; a Count that is not an integer makes the line unusable.</summary>
        private sealed class NameCountReader : CsvReaderCollection<string>
        {
            /// <summary>
            /// Collects every ReadError raised; only the stream constructor attaches the handler.
            /// </summary>
            public readonly List<CsvReaderErrorEventArgs> Reported = new List<CsvReaderErrorEventArgs>();

            public NameCountReader(string text)
                : base(new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                ReadError += (s, e) => Reported.Add(e);
            }

            public NameCountReader(TextReader reader)
                : base(reader)
            {
            }

            protected override bool TryCreateRecord(IList<CsvValue> values, out string record)
            {
                int count;
                bool ok = values[1].TryGetValueAsInt32(out count);
                // Header comes from the header row, giving records such as "Name=A:1".
                record = values[0].Header + "=" + values[0].Value + ":" + count;
                return ok;
            }
        }

        private static List<string> ReadAll(IEnumerator<string> e)
        {
            var list = new List<string>();
            while (e.MoveNext())
            {
                list.Add(e.Current);
            }
            return list;
        }

        [Fact]
        public void J24_Csv_ReadsRecords_ReportsBadLine_Resets()
        {
            var reader = new NameCountReader("Name,Count\nA,1\nB,2\nX,not a number\nC,3\n");
            IEnumerator<string> e = reader.GetEnumerator();

            Assert.Equal(new[] { "Name=A:1", "Name=B:2", "Name=C:3" }, ReadAll(e));
            var error = Assert.Single(reader.Reported);
            Assert.Equal(4, error.LineNumber);
            Assert.Equal(ErrorType.Error, error.ErrorType);
            Assert.Equal(CsvReaderErrors.Error, reader.Errors);

            // Reset clears Errors and rereads from the start, so the same bad line is reported a
            // second time.
            e.Reset();
            Assert.Equal(CsvReaderErrors.None, reader.Errors);
            Assert.Equal(new[] { "Name=A:1", "Name=B:2", "Name=C:3" }, ReadAll(e));
            Assert.Equal(2, reader.Reported.Count);

            e.Dispose();
            // TagDataFieldsHelper exposes one bool for each flag set in the TagDataFields value.
            Assert.True(new TagDataFieldsHelper(TagDataFields.Name | TagDataFields.Discrete).Discrete);
            Assert.False(new TagDataFieldsHelper(TagDataFields.Name).Description);
        }

        [Fact]
        public void Csv_QuotedFields_BlankLines_FieldCount_And_OpenQuote()
        {
            var reader = new NameCountReader(
                "Name,Count\n\"a, \"\"b\"\"\",1\n\n\"two\nlines\",2\n\"bad\nrow\",x\nshort\nD,4\n\"open,5\n");

            Assert.Equal(new[] { "Name=a, \"b\":1", "Name=two\nlines:2", "Name=D:4" },
                ReadAll(reader.GetEnumerator()));
            Assert.Equal(new long[] { 6, 8, 10 }, reader.Reported.ConvertAll(r => r.LineNumber));

            // A reader built on a TextReader cannot rewind, so Reset throws NotSupportedException.
            var fromReader = new NameCountReader(new StringReader("Name,Count\n"));
            Assert.Throws<NotSupportedException>(() => fromReader.Reset());
        }

        [Fact]
        public void Csv_Value_TryGetValueAs()
        {
            int i;
            bool b;
            double d;
            DayOfWeek day;
            EpmNodeId id;

            // Int32 parsing tolerates surrounding spaces. Boolean accepts "TRUE" but not "1", and
            // a blank string is not a double.
            Assert.True(new CsvValue("H", " 42 ").TryGetValueAsInt32(out i) && i == 42);
            Assert.False(new CsvValue("H", "4x").TryGetValueAsInt32(out i));
            Assert.True(new CsvValue("H", "TRUE").TryGetValueAsBoolean(out b) && b);
            Assert.False(new CsvValue("H", "1").TryGetValueAsBoolean(out b));
            Assert.True(new CsvValue("H", "2").TryGetValueAsDouble(out d) && d == 2);
            Assert.False(new CsvValue("H", " ").TryGetValueAsDouble(out d));
            // Under pt-BR, which uses a comma as its decimal separator, "1.5" still parses as 1.5,
            // so double parsing does not follow the current culture. The finally block restores
            // the culture for later tests.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
                Assert.True(new CsvValue("H", "1.5").TryGetValueAsDouble(out d) && d == 1.5);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // Enum parsing needs a defined name. An empty string reads as EpmNodeId.Null, while
            // non-numeric text fails.
            Assert.True(new CsvValue("H", "Friday").TryGetValueAsEnum(out day) && day == DayOfWeek.Friday);
            Assert.False(new CsvValue("H", "Someday").TryGetValueAsEnum(out day));
            Assert.True(new CsvValue("H", "").TryGetValueAsEpmNodeId(out id) && id == EpmNodeId.Null);
            Assert.False(new CsvValue("H", "abc").TryGetValueAsEpmNodeId(out id));
        }
    }
}
