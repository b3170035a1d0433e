/*
Logger interface = The Logger object to be used by .NET
 */
using System;
namespace BraleZa {
  /// <summary>
  /// Record Mode
  /// </summary>
  public enum RecordMode {
    /// <summary>
    /// Each value is a distinct bit (1, 2, 4, 8, 16). Undefined is zero and so equals a mode with
    /// no bit set.
    /// </summary>
    Undefined = 0x00000000,
    RecordNoSize = 0x00000001,
    RecordNewFile = 0x00000002,
    RecordRealTime = 0x00000004,
    RecordSequential = 0x00000008,
    RecordCircular = 0x00000010,
  }

  /// <summary>
  /// Timing Mode
  /// </summary>
  public enum LogTiming {
    /// <summary>
    /// Values are implicit: None = 0, PerformanceCounter = 1, SystemTime = 2, CpuCounter = 3.
    /// Inserting or reordering members changes the numbers of later ones. That matters because the
    /// factory can load an implementation built against another version of this contract.
    /// </summary>
    None,
    PerformanceCounter,
    SystemTime,
    CpuCounter
  }

  /// <summary>
  /// Log Session Options
  /// </summary>
  [Flags]
  public enum SessionOptions {
    /// <summary>
    /// These are bit flags meant to be combined with "|". For example, FileNameUseProcessId |
    /// FileNameUseDatestamp gives 0x48. None is zero, so testing (options &amp; None) is always
    /// false; compare with None directly instead. Existing bit values must not change, since the
    /// loaded implementation reads the raw number.
    /// </summary>
    None = 0x00000000,
    /// <summary>
    /// Disable the Session
    /// </summary>
    SessionDisable = 0x00000001,
    /// <summary>
    /// Pre allocate the session file size (in KB)
    /// </summary>
    SessionPreAllocateSize = 0x00000002,
    /// <summary>
    /// Enable Append. Circular is not supported
    /// </summary>
    SessionEnableAppend = 0x00000004,
    /// <summary>
    /// Complement the file name with the ProcessID
    /// </summary>
    FileNameUseProcessId = 0x00000008,
    /// <summary>
    /// Complement the file name with the ThreadID
    /// </summary>
    FileNameUseThreadId = 0x00000010,
    /// <summary>
    /// Complement the file name with a local sequence
    /// </summary>
    FileNameUseLocalSequence = 0x00000020,
    /// <summary>
    /// Complement the file name with the datestamp YYMMDD
    /// </summary>
    FileNameUseDatestamp = 0x00000040,
    /// <summary>
    /// Complement the file name with the timestamp HHMMSS
    /// </summary>
    FileNameUseTimestamp = 0x00000080,
    /// <summary>
    /// Append the file name with the extension
    /// </summary>
    FileNameUseExtension = 0x00000100,
    /// <summary>
    /// Complement the message with the timestamp [HHMMSS]
    /// </summary>
    MessageUseTimestamp = 0x00000200,
    /// <summary>
    /// Complement the message with the ProcessID (HEX)
    /// </summary>
    MessageUseProcessId = 0x00000400,
    /// <summary>
    /// Complement the message with the ThreadID (HEX)
    /// </summary>
    MessageUseThreadId = 0x00000800,
    /// <summary>
    /// Create the directory and all intermediates directories
    /// </summary>
    LogCreateFullDirectory = 0x00001000,
    /// <summary>
    /// Create the session as private
    /// </summary>
    LogPrivateSession = 0x00002000,
    /// <summary>
    /// Enable the Windows DateTime interval check for file creation
    /// </summary>
    LogKernelSession = 0x00004000,
    /// <summary>
    /// Only records in the first file, the system information
    /// </summary>
    LogSystemInformationOnlyOnFirstFile = 0x00008000,
    /// <summary>
    /// Enable the messages serialization
    /// </summary>
    LogEnableSerialization = 0x00010000,
    /// <summary>
    /// Enable force the files to be closed on the finalization operation
    /// </summary>
    LogForceReleaseFile = 0x00040000,
    /// <summary>
    /// Try to move the logger files to another directory if the disk is cheking or executing any other operation
    /// </summary>
    LogRelocateStorage = 0x00080000,
    /// <summary>
    /// Same as LogRelocateStorage, but will restart the logging session at the new location
    /// </summary>
    LogEnableRestart = 0x00100000
  }

  /// <summary>
  /// Log Category
  /// </summary>
  public enum LogCategory {
    /// <summary>
    /// Error starts at 10 and later members count up from it: Warning 11, Information 12, DebugInfo
    /// 13, Message 14, Stats 15, Tracer 16, ModuleInfo 17. Inserting a member or changing Error's
    /// value shifts every number after it, so add new categories only at the end.
    /// </summary>
    Undefined = 0,
    Error = 10,
    Warning,
    Information,
    DebugInfo,
    Message,
    Stats,
    Tracer,
    ModuleInfo
  }
  /// <summary>
  /// Log manager
  /// </summary>
  public interface ILogger : IDisposable {
    /// <summary>
    /// Opens a new logging session
    /// </summary>
    /// <param name="sessionName">Session Name, COULD be up to 255 characters if no '.' in the name (.log.rec/.rot)</param>
    /// <param name="fileName">File Name, COULD be up to 255 characters if no '.' in the name (.log.rec/.rot)</param>
    /// <param name="recordMode">Recording mode</param>
    /// <param name="fileSizeMB">Max file size in megabytes</param>
    /// <param name="timingMode">Timing mode</param>
    /// <param name="sessionOptions">logging section configuration</param>
    /// <param name="bufferSizeKB">Size of the buffer in KB (min 32KB)</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    int Open(
      string sessionName,
      string fileName,
      RecordMode recordMode,
      int fileSizeMB,
      LogTiming timingMode,
      SessionOptions sessionOptions,
      int bufferSizeKB);
    /// <summary>
    /// Closes the active Session
    /// </summary>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    int Close();
    /// <summary>
    /// Enables or disables the writing of registers
    /// </summary>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    int EnableLog(bool Enable);
    /// <summary>
    /// Requests to dump the active session to the file
    /// </summary>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    int DumpLog();
    /// <summary>
    /// Writes a new register
    /// </summary>
    /// <param name="category">New Record Category</param>
    /// <param name="moduleName">Module Name, up to 255 characters</param>
    /// <param name="message">New text of the register, up to 1023 characters</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    int Log(LogCategory category, string moduleName, string message);
    bool IsLogLegacy {
      get;
    }
    bool IsSessionOpened {
      get;
    }
    string SessionName {
      get;
    }
  }
}
