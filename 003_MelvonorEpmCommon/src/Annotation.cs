/*
 * Holds one timestamped note with its message and user name, and copies those three values in or
 * out.
 */
using System;

namespace Melvonor.Epm.Common
{
  public class Annotation : ICloneable
  {
    public Annotation()
    {
    }

    public Annotation(DateTime annotationTime, string message, string userName)
    {
      AnnotationTime = annotationTime;
      Message = message;
      UserName = userName;
    }

    public DateTime AnnotationTime { get; set; }

    public string Message { get; set; }

    public string UserName { get; set; }

    /// <summary>
    /// Overwrites all three values from the given annotation, so a null argument throws
    /// NullReferenceException.
    /// </summary>
    public void CopyFrom(Annotation annotation)
    {
      AnnotationTime = annotation.AnnotationTime;
      Message = annotation.Message;
      UserName = annotation.UserName;
    }

    /// <summary>
    /// Builds a new Annotation from the same three values; the strings are shared, which is
    /// harmless because strings are immutable.
    /// </summary>
    public object Clone()
    {
      return new Annotation(AnnotationTime, Message, UserName);
    }
  }
}
