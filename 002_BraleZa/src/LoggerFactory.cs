/*
Description: LoggerFactory= creates a instance of Logger
            It is necessary to use this factory for fowards versions
 */
using System;
using System.Globalization;
namespace BraleZa {
  public static class LoggerFactory {
    /// <summary>
    /// Loads the Version of MelvonorLogger specified
    /// </summary>
    /// <param name="major">version</param>
    /// <param name="minor">version</param>
    /// <param name="revision">version</param>
    /// <param name="build">version</param>
    /// <returns>The specified Logger</returns>
    public static ILogger Create(int major, int minor, int revision, int build) {
      string manifest = String.Format(CultureInfo.InvariantCulture, "BraleZa, Version={0}.{1}.{2}.{3}, Culture=neutral, PublicKeyToken=eee51d4aa7568502", major, minor, revision, build);
      return Create(manifest);
    }
    /// <summary>
    /// Loads the Version of MelvonorLogger specified
    /// </summary>
    /// <param name="manifest">Manifest</param>
    /// <returns>The specified Logger</returns>
    public static ILogger Create(string manifest) {
      System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(manifest);
      // The "as" cast yields null, not an exception, when the type exists but does not implement
      // ILogger, so callers must check for null.
      return assembly.CreateInstance("BraleZa.Logger", false, System.Reflection.BindingFlags.CreateInstance, null, null, null, null) as ILogger;
    }
  }
}
