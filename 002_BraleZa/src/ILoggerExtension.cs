using System;
using System.Globalization;

namespace BraleZa {
  /// <summary>
  /// C# Extention
  /// </summary>
  public static class ILoggerExtension {
    /// <summary>
    /// unchecked is needed because 0x80070057 is above int.MaxValue. As an int it is negative,
    /// which matches the "value &lt; 0 - error code" rule of the helpers below.
    /// </summary>
    public const int InvalidArgument = unchecked((int)0x80070057);    
    /// <summary>
    /// Writes a new Error register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    public static int Error(this ILogger logger, string module, string format, params object[] args) {
      // An extension method can be called on a null reference, so a null logger returns an error
      // code instead of throwing. String.Format still throws on a null format, on null args, or
      // when a placeholder index has no matching argument. Literal braces in the format must be
      // doubled.
      if (logger == null) return InvalidArgument;
      // InvariantCulture makes numbers and dates read the same whatever the thread culture; for
      // example, 1.5 is never written as 1,5. The 1023-character limit described above refers to
      // the text after formatting, not to the format string.
      return logger.Log(LogCategory.Error, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }

    /// <summary>
    /// Writes a new Warning register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &gt; 0 - warning code
    /// Or
    /// value &lt; 0 - error code
    /// </returns>
    public static int Warning(this ILogger logger, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      // Same null check and invariant formatting as Error; only the category differs.
      return logger.Log(LogCategory.Warning, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }

    /// <summary>
    /// Writes a new Information register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &gt; 0 - warning code
    /// Or
    /// value &lt; 0 - error code
    /// </returns>
    public static int Info(this ILogger logger, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      return logger.Log(LogCategory.Information, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }

    /// <summary>
    /// Writes a new Message register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    public static int Message(this ILogger logger, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      return logger.Log(LogCategory.Message, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }

    /// <summary>
    /// Writes a new Debug Info register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    ///<returns>
    /// 0 - success
    /// Or
    /// value &gt; 0 - warning code
    /// Or
    /// value &lt; 0 - error code
    /// </returns>
    public static int DebugInfo(this ILogger logger, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      // DebugInfo is formatted every time, even if the implementation later drops debug records,
      // so costly arguments are evaluated anyway.
      return logger.Log(LogCategory.DebugInfo, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }

    /// <summary>
    /// Writes a new Stats register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    public static int Stats(this ILogger logger, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      return logger.Log(LogCategory.Stats, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }
    /// <summary>
    /// Writes a new Tracer register
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="module">Module Name, up to 255 characters</param>
    /// <param name="format">New text of the register, up to 1023 characters</param>
    /// <param name="args">List of arguments</param>
    /// <returns>
    /// 0 - success
    /// Or
    /// value &lt; 0 - error code
    /// Or
    /// value &gt; 0 - warning code
    /// </returns>
    public static int Tracer(this ILogger logger, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      return logger.Log(LogCategory.Tracer, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }
    /// <summary>
    /// This is the general form for any category, including ModuleInfo and Undefined, which have no
    /// named helper. The category is passed on unchecked.
    /// </summary>
    public static int Log(this ILogger logger, LogCategory category, string module, string format, params object[] args) {
      if (logger == null) return InvalidArgument;
      return logger.Log(category, module, String.Format(CultureInfo.InvariantCulture, format, args));
    }
  }
}
