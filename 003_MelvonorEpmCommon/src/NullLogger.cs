/*
 * An ILogger that does nothing. Every method returns 0 with no side effects, IsLogLegacy is false,
 * IsSessionOpened is true and SessionName is empty, so it can be passed wherever an ILogger is
 * needed and no output is wanted.
 */
using System;
using BraleZa;

namespace Melvonor.Epm.Common
{
    [System.CLSCompliant(false)]
    public sealed class NullLogger : ILogger, IDisposable
    {
        #region ILogger Members

        public int Log(LogCategory category, string moduleName, string message)
        {
            return 0;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing is held to release; the call only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion

        #region ILogger Members

        public int Close()
        {
            return 0;
        }

        public int DumpLog()
        {
            return 0;
        }

        public int EnableLog(bool Enable)
        {
            return 0;
        }

        public bool IsLogLegacy
        {
            get { return false; }
        }

        public bool IsSessionOpened
        {
            get { return true; }
        }

        /// <summary>
        /// Ignores all of its arguments and opens nothing, and IsSessionOpened reports true whether
        /// or not this was called.
        /// </summary>
        public int Open(string sessionName, string fileName, RecordMode recordMode, int fileSizeMB, LogTiming timingMode, SessionOptions sessionOptions, int bufferSizeKB)
        {
            return 0;
        }

        public string SessionName
        {
            get { return string.Empty; }
        }
        #endregion
    }
}
