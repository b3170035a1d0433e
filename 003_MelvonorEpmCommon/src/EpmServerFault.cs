/*
 * Describes a server-side failure as a data contract with three serialized properties: the
 * operation name, a message and an EpmServerError code.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class EpmServerFault
  {
    private string m_operation;
    private string m_message;
    private EpmServerError m_error;

    [DataMember]
    public string Operation
    {
      get
      {
        return m_operation;
      }
      set
      {
        m_operation = value;
      }
    }

    [DataMember]
    public string Message
    {
      get
      {
        return m_message;
      }
      set
      {
        m_message = value;
      }
    }

    [DataMember]
    public EpmServerError ErrorCode
    {
        get
        {
           return m_error;
        }
        set
        {
          m_error = value;
        }
      }

      /// <summary>
      /// Stores all three values directly; the parameterless constructor leaves them null or at the
      /// enum's default for a serializer to fill.
      /// </summary>
      public EpmServerFault(string operation, string message, EpmServerError error) : base()            
    {
        m_operation = operation;
        m_message = message;
        m_error = error;
    }

    public EpmServerFault()
        : base()
    {
    }
  }
}
