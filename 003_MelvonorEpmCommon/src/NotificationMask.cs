using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// NotificationMask class.
  /// </summary>
  public static class NotificationMask
  {
    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String MsgName = "{MsgName}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String Title = "{Title}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String Importance = "{Importance}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String CurrentTimestamp = "{CurrentTimestamp}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String SourceName = "{SourceName}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String SourceEU = "{SourceEU}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String SourceDescription = "{SourceDescription}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String SourcePath = "{SourcePath}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String CurrentValue = "{CurrentValue}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String CurrentQuality = "{CurrentQuality}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String PreviousValue = "{PreviousValue}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String PreviousTimestamp = "{PreviousTimestamp}";

    /// <summary>
    /// Set of valid masks for notification messages.
    /// </summary>
    public const String PreviousQuality = "{PreviousQuality}";

    /// <summary>
    /// Masks List
    /// </summary>
    static readonly IList<String> masksList = new ReadOnlyCollection<String>(new List<String>() { 
      MsgName,Title,Importance,CurrentTimestamp,
       SourceName,SourceEU,SourceDescription,SourcePath,
       CurrentValue,CurrentQuality,
       PreviousValue,PreviousTimestamp,PreviousQuality
    });

    /// <summary>
    /// Masks List
    /// </summary>
    public static IList<String> MasksList
    {
      get
      {
        return masksList;
      }
    }
  }
}
