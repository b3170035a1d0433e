/*
 * Pairs a CollectorError value with a message. The private fields are the serialized members, and
 * each property reads or writes its field directly.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class CollectorErrorData
  {
    [DataMember] private string m_message;
    [DataMember] private CollectorError m_error;

    public string Message
    {
      get { return m_message; }
      set { m_message = value; }
    }

    public CollectorError Error
    {
      get { return m_error; }
      set { m_error = value; }
    }
  }
}
