/*
 * Tests the logger that LoggerFactory creates: session opening, argument checks and return codes,
 * file naming and record layout options, and append and disable behaviour. It also covers
 * size-bound new-file and circular recording and the helper extension methods that format warnings
 * and exceptions. A collecting Microsoft.Extensions.Logging logger checks the statistics summary
 * format. Each test writes into its own temporary folder, which the logger creates when
 * LogCreateFullDirectory is set and Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BraleZa;
using Melvonor.Epm.Common;
using Microsoft.Extensions.Logging;
using Xunit;
using BraleZaLogger = BraleZa.ILogger;
using MelLogger = Microsoft.Extensions.Logging.ILogger;

namespace Melvonor.Epm.Tests
{
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder name and
        /// log files never collide.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "brz_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Deletes the folder and all logs after each test; the folder may not exist if the test
        /// never opened a session with directory creation.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(m_folder)) Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Opens with FileShare.ReadWrite so the file can be read while the logger still holds it
        /// open for writing.
        /// </summary>
        private static string ReadShared(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Opens session S in the test folder with system timing and 32 as the last argument, and
        /// asserts that the open returned 0; without FileNameUseExtension the file path is the
        /// given name as is.
        /// </summary>
        private BraleZaLogger OpenLogger(string name, RecordMode mode = RecordMode.RecordNoSize, int sizeMB = 0, SessionOptions options = SessionOptions.LogCreateFullDirectory)
        {
            BraleZaLogger logger = LoggerFactory.Create("BraleZa");
            Assert.Equal(0, logger.Open("S", Path.Combine(m_folder, name), mode, sizeMB, LogTiming.SystemTime, options, 32));
            return logger;
        }

        [Fact]
        public void J13_Logger_Session_Records_And_Codes()
        {
            BraleZaLogger logger = LoggerFactory.Create("BraleZa");
            Assert.Equal("BraleZa.Logger", logger.GetType().FullName);
            // Return codes are negative for an error such as logging with no session, 0 for a
            // written record, and positive when a record is dropped or changed, as with logging
            // disabled or a truncated message.
            Assert.True(logger.Log(LogCategory.Error, "M", "no session") < 0);
            string file = Path.Combine(m_folder, "j13");
            // FileNameUseExtension makes the record file the given path plus .log.rec.
            Assert.Equal(0, logger.Open("Session1", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime,
                SessionOptions.LogCreateFullDirectory | SessionOptions.FileNameUseExtension, 32));
            Assert.True(logger.IsSessionOpened);
            Assert.Equal("Session1", logger.SessionName);
            Assert.Equal(0, logger.Log(LogCategory.Information, "Mod", "direct"));
            Assert.Equal(0, logger.Error("Mod", "value {0}", 1.5));
            // While logging is disabled, Warning returns a positive code, and its record is absent
            // from the text read below.
            Assert.Equal(0, logger.EnableLog(false));
            Assert.True(logger.Warning("Mod", "dropped") > 0);
            Assert.Equal(0, logger.EnableLog(true));
            Assert.Equal(0, logger.Tracer("Mod", "traced"));
            // DumpLog pushes the records to the file so they can be read before Close.
            Assert.Equal(0, logger.DumpLog());
            string text = ReadShared(file + ".log.rec");
            Assert.Equal(0, logger.Close());
            Assert.False(logger.IsSessionOpened);
            // A second Close fails with a negative code.
            Assert.True(logger.Close() < 0);
            // Each record is category, module and message separated by tabs, with format arguments
            // applied.
            Assert.Equal("Information\tMod\tdirect" + Environment.NewLine + "Error\tMod\tvalue 1.5" + Environment.NewLine
                + "Tracer\tMod\ttraced" + Environment.NewLine, text);
        }

        [Fact]
        public void J13_Open_Rejects_Bad_Arguments_And_Second_Open()
        {
            BraleZaLogger logger = LoggerFactory.Create("BraleZa");
            string file = Path.Combine(m_folder, "bad");
            // An empty session name, a null path, 31 in place of 32 in the last argument, and
            // new-file mode with a size of 0 all give InvalidArgument.
            Assert.Equal(ILoggerExtension.InvalidArgument, logger.Open("", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.None, 32));
            Assert.Equal(ILoggerExtension.InvalidArgument, logger.Open("S", null, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.None, 32));
            Assert.Equal(ILoggerExtension.InvalidArgument, logger.Open("S", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.None, 31));
            Assert.Equal(ILoggerExtension.InvalidArgument, logger.Open("S", file, RecordMode.RecordNewFile, 0, LogTiming.SystemTime, SessionOptions.None, 32));
            // Without LogCreateFullDirectory a missing folder is an error, not an exception.
            Assert.True(logger.Open("S", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.None, 32) < 0);
            Assert.False(logger.IsSessionOpened);
            Assert.Equal(0, logger.Open("S", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.LogCreateFullDirectory, 32));
            // A second Open on an opened session fails and leaves the first session's name in
            // place.
            Assert.True(logger.Open("S", file, RecordMode.RecordNoSize, 0, LogTiming.SystemTime, SessionOptions.None, 32) < 0);
            Assert.Equal("S", logger.SessionName);
            // Dispose closes the open session.
            logger.Dispose();
            Assert.False(logger.IsSessionOpened);
        }

        [Fact]
        public void J13_Options_Name_Prefix_Append_Disable_And_Limits()
        {
            string file = Path.Combine(m_folder, "opt");
            // Local sequence and datestamp put _001_ and a six-character stamp into the file name,
            // matched by the pattern below.
            using (BraleZaLogger logger = OpenLogger("opt", options: SessionOptions.LogCreateFullDirectory | SessionOptions.FileNameUseLocalSequence
                | SessionOptions.FileNameUseDatestamp | SessionOptions.MessageUseTimestamp | SessionOptions.MessageUseThreadId))
            {
                Assert.Equal(0, logger.Log(LogCategory.Stats, "M", "first"));
                // A 300-character module and a 2000-character message are cut to 255 and 1023
                // characters; the record is still written, but the code is positive.
                Assert.True(logger.Log(LogCategory.Stats, new string('m', 300), new string('x', 2000)) > 0);
            }
            string[] lines = File.ReadAllLines(Directory.GetFiles(m_folder, "opt_001_??????")[0]);
            // The timestamp option adds six digits in brackets and the thread id option adds a hex
            // id, both before the category.
            Assert.Matches(@"^\[\d{6}\]\t[0-9A-F]+\tStats\tM\tfirst$", lines[0]);
            Assert.EndsWith("\t" + new string('m', 255) + "\t" + new string('x', 1023), lines[1]);

            // Without append the file starts empty; with it the records follow the old ones.
            using (BraleZaLogger logger = OpenLogger("opt"))
                logger.Log(LogCategory.Message, "M", "one");
            using (BraleZaLogger logger = OpenLogger("opt", options: SessionOptions.SessionEnableAppend))
                logger.Log(LogCategory.Message, "M", "two");
            using (BraleZaLogger logger = OpenLogger("opt"))
                logger.Log(LogCategory.Message, "M", "three");
            // Only the third session's record remains, because without append the third open
            // cleared the file.
            Assert.Equal(new[] { "Message\tM\tthree" }, File.ReadAllLines(file));
            // SessionDisable opens with writing off until EnableLog(true).
            using (BraleZaLogger logger = OpenLogger("opt", options: SessionOptions.SessionDisable))
            {
                Assert.True(logger.Log(LogCategory.Message, "M", "off") > 0);
                logger.EnableLog(true);
                logger.Log(LogCategory.Message, "M", "on");
            }
            // Only the record made after EnableLog(true) is written.
            Assert.Equal(new[] { "Message\tM\ton" }, File.ReadAllLines(file));
            using (BraleZaLogger logger = OpenLogger("opt", options: SessionOptions.SessionEnableAppend))
                logger.Log(LogCategory.Message, "M", "again");
            // Append keeps the earlier record and adds the new one after it.
            Assert.Equal(new[] { "Message\tM\ton", "Message\tM\tagain" }, File.ReadAllLines(file));
        }

        [Fact]
        public void J13_Size_Bound_New_File_And_Circular()
        {
            // 1100 records of more than 1000 bytes each exceed 1 MB, so the size limit must act.
            string message = new string('x', 1000);
            using (BraleZaLogger logger = OpenLogger("new", RecordMode.RecordNewFile, 1))
                for (int i = 0; i < 1100; i++) Assert.Equal(0, logger.Log(LogCategory.Message, "M", message));
            Assert.True(new FileInfo(Path.Combine(m_folder, "new")).Length <= 1024 * 1024);
            // The first file stays within 1 MiB and the overflow goes to new_002, with no record
            // lost across the two files.
            Assert.Equal(1100, File.ReadAllLines(Path.Combine(m_folder, "new")).Length + File.ReadAllLines(Path.Combine(m_folder, "new_002")).Length);

            // Circular mode stays in a single file within the limit, overwriting older records so
            // that the newest one is still present.
            using (BraleZaLogger logger = OpenLogger("circ", RecordMode.RecordCircular, 1))
            {
                for (int i = 0; i < 1100; i++) logger.Log(LogCategory.Message, "M", message);
                logger.Log(LogCategory.Message, "M", "newest");
            }
            Assert.Single(Directory.GetFiles(m_folder, "circ*"));
            Assert.True(new FileInfo(Path.Combine(m_folder, "circ")).Length <= 1024 * 1024);
            Assert.Contains("newest", File.ReadAllText(Path.Combine(m_folder, "circ")));
        }

        [Fact]
        public void J14_LoggerHelper_And_LogStatistics()
        {
            string file = Path.Combine(m_folder, "j14");
            using (BraleZaLogger logger = OpenLogger("j14"))
            {
                logger.LogWarning("Mod", "warn");
                logger.LogInformation("Mod", "info");
                logger.LogDebug("Mod", "debug");
                // The exception helpers write at Error category: the short form puts the context
                // in brackets and the exception message after a newline, and the detailed form
                // writes the exception's full type name and message.
                logger.LogServerException(new InvalidOperationException("boom"), "Mod", "load failed");
                logger.LogServerExceptionDetailed(new InvalidOperationException("deep"), "Mod");
            }
            string text = File.ReadAllText(file);
            Assert.Contains("Warning\tMod\twarn", text);
            Assert.Contains("Information\tMod\tinfo", text);
            Assert.Contains("DebugInfo\tMod\tdebug", text);
            Assert.Contains("Error\tMod\tServer Exception [load failed]\nException: boom", text);
            Assert.Contains("Error\tMod\tServer Exception\nException: System.InvalidOperationException: deep", text);

            ListLogger mel = new ListLogger();
            // Statistics go out at Information with event id 5000 as name_Summary followed by
            // key=value pairs separated by spaces; a unit is appended directly to its value, and a
            // plain string is used as is.
            mel.LogStatistics("Import", new LogsStatistics().Add("rows", 10).Add("elapsed", 12, "ms"));
            mel.LogStatistics("Export", "done");
            Assert.Equal(new[] { "Information 5000 Import_Summary: rows=10 elapsed=12ms", "Information 5000 Export_Summary: done" }, mel.Entries);
        }

        /// <summary>
        /// A Microsoft.Extensions.Logging logger that keeps "level eventId message" lines.
        /// </summary>
        private sealed class ListLogger : MelLogger
        {
            /// <summary>
            /// Collects the formatted entries in call order for comparison.
            /// </summary>
            public readonly List<string> Entries = new List<string>();

            public IDisposable BeginScope<TState>(TState state) => null;

            /// <summary>
            /// Reports every level as enabled so no statistics call is filtered out.
            /// </summary>
            public bool IsEnabled(LogLevel logLevel) => true;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                // Writes the level, the event id and the formatted message separated by spaces,
                // the shape that the statistics assert compares against.
                Entries.Add(logLevel + " " + eventId.Id + " " + formatter(state, exception));
            }
        }
    }
}
