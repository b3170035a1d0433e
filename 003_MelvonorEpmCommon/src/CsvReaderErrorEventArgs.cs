using System;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// EventArgs necessary to inform the caller about
  /// errors while reading the Streamer.
  /// </summary>
  public class CsvReaderErrorEventArgs : EventArgs
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="type">Type of the error found on the Reader.</param>
    /// <param name="message">The error message.</param>
    /// <param name="lineNumber">The line where the error was found.</param>
    public CsvReaderErrorEventArgs(ErrorType type, String message, long lineNumber)
    {
      // The properties have private setters, so the arguments are fixed once the instance is
      // built.
      ErrorType = type;
      Message = message;
      LineNumber = lineNumber;
    }

    /// <summary>
    /// Property to return the type of the error found.
    /// </summary>
    public ErrorType ErrorType { get; private set; }

    /// <summary>
    /// Property to get the Error Message.
    /// </summary>
    public String Message { get; private set; }

    /// <summary>
    /// Line number where the error was found.
    /// </summary>
    public long LineNumber { get; private set; }
  }
}
