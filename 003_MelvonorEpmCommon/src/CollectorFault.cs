/*
 * Describes a collector failure by operation name, message and CollectorError value. Here
 * DataMember sits on the public properties, so the contract uses those names, not the field names
 * as in CollectorErrorData.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class CollectorFault
  {
    private CollectorError m_error;
    private string m_message;
    private string m_operation;

    [DataMember]
    public string Operation
    {
      get { return m_operation; }
      set { m_operation = value; }
    }

    [DataMember]
    public string Message
    {
      get { return m_message; }
      set { m_message = value; }
    }

    [DataMember]
    public CollectorError Error
    {
      get { return m_error; }
      set { m_error = value; }
    }

    public CollectorFault(string operation, string message, CollectorError error)
    {
      m_operation = operation;
      m_message = message;
      m_error = error;
    }

    /// <summary>
    /// Leaves all three values null or default.
    /// </summary>
    public CollectorFault()
    {
    }
  }
}
