/*
 * Extension methods on ILogger that log a plain message under a fixed category, or format an
 * exception under a "Server Exception" header. Every LogServerException and
 * LogServerExceptionDetailed overload ends in LogException, defaulting to LogCategory.Error and an
 * empty custom message; the two families differ only in whether the whole exception text or just
 * its message is logged.
 */
using BraleZa;
using System;
using System.Globalization;

namespace Melvonor.Epm.Common
{
    public static class LoggerHelper
    {
        const string ServerExceptionHeaderMsg = "Server Exception";

        public static void LogWarning(this ILogger logger, string moduleName, string msg)
        {
            logger.Log(LogCategory.Warning, moduleName, msg);
        }

        public static void LogInformation(this ILogger logger, string moduleName, string msg)
        {
            logger.Log(LogCategory.Information, moduleName, msg);
        }

        public static void LogDebug(this ILogger logger, string moduleName, string msg)
        {
            logger.Log(LogCategory.DebugInfo, moduleName, msg);
        }

        public static void LogServerException(this ILogger logger, Exception ex, string moduleName)
        {
            LogServerException(logger, ex, moduleName, string.Empty, LogCategory.Error);
        }

        public static void LogServerException(this ILogger logger, Exception ex, string moduleName, string customMsg)
        {
            LogServerException(logger, ex, moduleName, customMsg, LogCategory.Error);
        }

        public static void LogServerException(this ILogger logger, Exception ex, string moduleName, string customMsg, LogCategory category)
        {
            // Non-detailed: only ex.Message is logged, without exception type or stack trace.
            LogException(logger, ex, moduleName, ServerExceptionHeaderMsg, customMsg, category, false);
        }

        public static void LogServerExceptionDetailed(this ILogger logger, Exception ex, string moduleName)
        {
            LogServerExceptionDetailed(logger, ex, moduleName, string.Empty, LogCategory.Error);
        }

        public static void LogServerExceptionDetailed(this ILogger logger, Exception ex, string moduleName, string customMsg)
        {
            LogServerExceptionDetailed(logger, ex, moduleName, customMsg, LogCategory.Error);
        }

        public static void LogServerExceptionDetailed(this ILogger logger, Exception ex, string moduleName, string customMsg, LogCategory category)
        {
            // Detailed: ex.ToString() is logged, which adds exception type, stack trace and inner
            // exceptions to the message.
            LogException(logger, ex, moduleName, ServerExceptionHeaderMsg, customMsg, category, true);
        }

        private static void LogException(this ILogger logger, Exception ex, string moduleName, string headerMsg, string customMsg, LogCategory category = LogCategory.Error, bool detailed = true)
        {
            // A null or whitespace custom message is dropped; otherwise it is bracketed, e.g. "db
            // down" becomes " [db down]", giving "Server Exception [db down]" then a newline and
            // "Exception: " plus the exception text.
            customMsg = string.IsNullOrWhiteSpace(customMsg) ? string.Empty : string.Format(CultureInfo.InvariantCulture, " [{0}]", customMsg);
            string msg = string.Format(CultureInfo.InvariantCulture, "{0}{1}\nException: {2}", headerMsg, customMsg, detailed ? ex.ToString() : ex.Message);

            logger.Log(category, moduleName, msg);
        }
    }
}
