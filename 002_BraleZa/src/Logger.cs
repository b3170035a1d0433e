/*
Logger = The ILogger that LoggerFactory loads: writes the records of one session as lines of text to a file
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
namespace BraleZa {
  /// <summary>
  /// Writes the records of one logging session to a file, one tab-separated line a record. LoggerFactory
  /// creates it by name, so it keeps a public parameterless constructor. All members may be called from
  /// several threads.
  /// </summary>
  public class Logger : ILogger {
    /// <summary>
    /// Error code: the call needs an open session and there is none (E_HANDLE).
    /// </summary>
    private const int SessionNotOpened = unchecked((int)0x80070006);
    /// <summary>
    /// Error code: Open was called while a session is open (ERROR_ALREADY_INITIALIZED as an HRESULT).
    /// </summary>
    private const int SessionAlreadyOpened = unchecked((int)0x800704DF);
    /// <summary>
    /// Warning code (S_FALSE): the call did its work only in part. Log cut the module name or the message
    /// to its limit, or wrote nothing because writing is switched off; Open started a circular session's
    /// file empty although append was asked for.
    /// </summary>
    private const int DoneInPart = 1;
    private const int MaxModuleLength = 255;
    private const int MaxMessageLength = 1023;

    private readonly object m_lock = new object();
    private readonly Encoding m_encoding = new UTF8Encoding(false);
    private readonly int m_processId = Process.GetCurrentProcess().Id;
    private FileStream m_stream;
    private string m_sessionName;
    private string m_fileName;
    private RecordMode m_recordMode;
    private long m_maxFileBytes;
    private LogTiming m_timingMode;
    private SessionOptions m_options;
    private int m_bufferSize;
    private int m_sequence;
    private bool m_enabled;
    private DateTime m_openTime;
    private Stopwatch m_clock;

    /// <summary>
    /// Opens the session and its first file. The file name is fileName followed, in this order and each
    /// after a '_', by the process id, the thread id, the local sequence (001, 002, ... the file's number
    /// in the session; from the second file on it is added even without FileNameUseLocalSequence), the
    /// date YYMMDD and the time HHMMSS, then ".log.rec" with FileNameUseExtension.
    /// RecordNoSize ignores fileSizeMB. Otherwise a record that would take the file past fileSizeMB goes,
    /// with RecordCircular, to the start of the same file, over the oldest records, and with the other
    /// modes to a new file. RecordRealTime also sends each record to the file at once.
    /// </summary>
    /// <returns>
    /// 0 - success; DoneInPart (1) for SessionEnableAppend with RecordCircular, whose file starts empty;
    /// ILoggerExtension.InvalidArgument for an empty name, an Undefined record mode, a size under 1 MB
    /// where one is needed or a buffer under 32 KB; SessionAlreadyOpened; the HRESULT of a failed file
    /// operation.
    /// </returns>
    public int Open(
      string sessionName,
      string fileName,
      RecordMode recordMode,
      int fileSizeMB,
      LogTiming timingMode,
      SessionOptions sessionOptions,
      int bufferSizeKB) {
      bool noSize = (recordMode & RecordMode.RecordNoSize) != 0;
      if (String.IsNullOrEmpty(sessionName) || String.IsNullOrEmpty(fileName) || recordMode == RecordMode.Undefined
        || (!noSize && fileSizeMB < 1) || bufferSizeKB < 32 || bufferSizeKB > Int32.MaxValue / 1024) {
        return ILoggerExtension.InvalidArgument;
      }
      lock (m_lock) {
        if (m_stream != null) return SessionAlreadyOpened;
        m_fileName = fileName;
        m_recordMode = recordMode;
        m_maxFileBytes = noSize ? 0 : fileSizeMB * 1024L * 1024L;
        m_timingMode = timingMode;
        m_options = sessionOptions;
        m_bufferSize = bufferSizeKB * 1024;
        m_sequence = 1;
        m_openTime = DateTime.Now;
        m_clock = Stopwatch.StartNew();
        bool circular = (recordMode & RecordMode.RecordCircular) != 0;
        bool append = HasOption(SessionOptions.SessionEnableAppend);
        int result = OpenFile(append && !circular);
        if (result < 0) return result;
        m_sessionName = sessionName;
        m_enabled = !HasOption(SessionOptions.SessionDisable);
        return append && circular ? DoneInPart : 0;
      }
    }

    /// <summary>
    /// Writes what is buffered and closes the file.
    /// </summary>
    /// <returns>0 - success; SessionNotOpened; the HRESULT of a failed write</returns>
    public int Close() {
      lock (m_lock) {
        if (m_stream == null) return SessionNotOpened;
        try {
          m_stream.Dispose();
          return 0;
        } catch (IOException ex) {
          return ex.HResult;
        } finally {
          m_stream = null;
          m_sessionName = null;
        }
      }
    }

    /// <summary>
    /// Switches the writing of records on or off; the session and its file stay open.
    /// </summary>
    /// <returns>0 - success; SessionNotOpened</returns>
    public int EnableLog(bool Enable) {
      lock (m_lock) {
        if (m_stream == null) return SessionNotOpened;
        m_enabled = Enable;
        return 0;
      }
    }

    /// <summary>
    /// Writes the buffered records to the file.
    /// </summary>
    /// <returns>0 - success; SessionNotOpened; the HRESULT of a failed write</returns>
    public int DumpLog() {
      lock (m_lock) {
        if (m_stream == null) return SessionNotOpened;
        try {
          m_stream.Flush();
          return 0;
        } catch (IOException ex) {
          return ex.HResult;
        }
      }
    }

    /// <summary>
    /// Writes one record: the prefixes that the Message* options ask for ([HHMMSS], process id and thread
    /// id in hex), then category, module name and message, separated by tabs. A null name or message is
    /// written empty. If a new file cannot be opened when the size bound is reached, the session ends.
    /// </summary>
    /// <returns>
    /// 0 - success; DoneInPart (1) when the module name or the message was cut to its limit, or writing is
    /// switched off; SessionNotOpened; the HRESULT of a failed file operation.
    /// </returns>
    public int Log(LogCategory category, string moduleName, string message) {
      lock (m_lock) {
        if (m_stream == null) return SessionNotOpened;
        if (!m_enabled) return DoneInPart;
        int result = 0;
        moduleName = moduleName ?? String.Empty;
        message = message ?? String.Empty;
        if (moduleName.Length > MaxModuleLength) {
          moduleName = moduleName.Substring(0, MaxModuleLength);
          result = DoneInPart;
        }
        if (message.Length > MaxMessageLength) {
          message = message.Substring(0, MaxMessageLength);
          result = DoneInPart;
        }
        StringBuilder record = new StringBuilder();
        if (HasOption(SessionOptions.MessageUseTimestamp)) {
          DateTime time = m_timingMode == LogTiming.SystemTime ? DateTime.Now : m_openTime + m_clock.Elapsed;
          record.Append('[').Append(time.ToString("HHmmss", CultureInfo.InvariantCulture)).Append("]\t");
        }
        if (HasOption(SessionOptions.MessageUseProcessId)) record.Append(m_processId.ToString("X", CultureInfo.InvariantCulture)).Append('\t');
        if (HasOption(SessionOptions.MessageUseThreadId)) record.Append(Thread.CurrentThread.ManagedThreadId.ToString("X", CultureInfo.InvariantCulture)).Append('\t');
        record.Append(category).Append('\t').Append(moduleName).Append('\t').Append(message).Append(Environment.NewLine);
        byte[] bytes = m_encoding.GetBytes(record.ToString());
        try {
          if (m_maxFileBytes > 0 && m_stream.Position > 0 && m_stream.Position + bytes.Length > m_maxFileBytes) {
            if ((m_recordMode & RecordMode.RecordCircular) != 0) {
              m_stream.Seek(0, SeekOrigin.Begin);
            } else {
              m_stream.Dispose();
              m_stream = null;
              m_sequence++;
              int opened = OpenFile(false);
              if (opened < 0) {
                m_sessionName = null;
                return opened;
              }
            }
          }
          m_stream.Write(bytes, 0, bytes.Length);
          if ((m_recordMode & RecordMode.RecordRealTime) != 0) m_stream.Flush();
        } catch (IOException ex) {
          return ex.HResult;
        }
        return result;
      }
    }

    /// <summary>
    /// Always false: this is not the legacy logger.
    /// </summary>
    public bool IsLogLegacy {
      get {
        return false;
      }
    }

    public bool IsSessionOpened {
      get {
        lock (m_lock) {
          return m_stream != null;
        }
      }
    }

    /// <summary>
    /// The name given to Open, or null when no session is open.
    /// </summary>
    public string SessionName {
      get {
        lock (m_lock) {
          return m_sessionName;
        }
      }
    }

    /// <summary>
    /// Closes the session, if one is open.
    /// </summary>
    public void Dispose() {
      Close();
    }

    private bool HasOption(SessionOptions option) {
      return (m_options & option) != 0;
    }

    /// <summary>
    /// Opens the file of the current sequence number, creating its folders with LogCreateFullDirectory.
    /// </summary>
    private int OpenFile(bool append) {
      CultureInfo invariant = CultureInfo.InvariantCulture;
      DateTime now = DateTime.Now;
      StringBuilder path = new StringBuilder(m_fileName);
      if (HasOption(SessionOptions.FileNameUseProcessId)) path.Append('_').Append(m_processId.ToString(invariant));
      if (HasOption(SessionOptions.FileNameUseThreadId)) path.Append('_').Append(Thread.CurrentThread.ManagedThreadId.ToString(invariant));
      if (HasOption(SessionOptions.FileNameUseLocalSequence) || m_sequence > 1) path.Append('_').Append(m_sequence.ToString("D3", invariant));
      if (HasOption(SessionOptions.FileNameUseDatestamp)) path.Append('_').Append(now.ToString("yyMMdd", invariant));
      if (HasOption(SessionOptions.FileNameUseTimestamp)) path.Append('_').Append(now.ToString("HHmmss", invariant));
      if (HasOption(SessionOptions.FileNameUseExtension)) path.Append(".log.rec");
      try {
        string fullPath = Path.GetFullPath(path.ToString());
        if (HasOption(SessionOptions.LogCreateFullDirectory)) Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
        m_stream = new FileStream(fullPath, append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read, m_bufferSize);
        return 0;
      } catch (IOException ex) {
        return ex.HResult;
      } catch (UnauthorizedAccessException ex) {
        return ex.HResult;
      } catch (ArgumentException) {
        return ILoggerExtension.InvalidArgument;
      } catch (NotSupportedException) {
        return ILoggerExtension.InvalidArgument;
      }
    }
  }
}
