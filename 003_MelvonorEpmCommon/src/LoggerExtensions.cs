/*
 * Adds LogStatistics extensions to ILogger that write a name and a statistics text through one
 * cached message template, at Information level with event id 5000.
 */
using Microsoft.Extensions.Logging;
using System;

namespace Melvonor.Epm.Common
{
    public static class LoggerExtensions
    {
        internal const int LOG_STATISTICS_EVENTID = 5000;

        private static readonly Action<ILogger, string, string, Exception> m_statisticsLoggerExecuting;

        static LoggerExtensions()
        {
            // Defined once; for name "Import" and statistics "rows=10 time=5ms" the output reads
            // "Import_Summary: rows=10 time=5ms".
            m_statisticsLoggerExecuting = LoggerMessage.Define<string, string>(LogLevel.Information, LOG_STATISTICS_EVENTID, "{Name}_Summary: {Statistics}");
        }

        public static void LogStatistics(this ILogger logger, string name, string message)
        {
            m_statisticsLoggerExecuting(logger, name, message, null);
        }

        public static void LogStatistics(this ILogger logger, string name, LogsStatistics statistics)
        {
            m_statisticsLoggerExecuting(logger, name, statistics.ToString(), null);
        }
    }
}
