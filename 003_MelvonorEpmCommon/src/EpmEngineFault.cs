/*
 * Carries an engine failure as a data contract: the name of the operation, a message and an
 * integer error code, all settable after construction.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    public class EpmEngineFault
    {
        /// <summary>
        /// These fields carry no DataMember; the contract uses the property names, so renaming a
        /// property changes the serialized member name.
        /// </summary>
        private string m_operation;
        private string m_message;
        private int m_errorCode;

        [DataMember]
        public string Operation
        {
            get { return m_operation; }
            set { m_operation = value; }
        }

        public EpmEngineFault(string operation, string message,int errorCode)
        {
            m_operation = operation;
            m_message = message;
            m_errorCode = errorCode;
        }

        [DataMember]
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        [DataMember]
        public int ErrorCode
        {
            get { return m_errorCode; }
            set { m_errorCode = value; }
        }
        public EpmEngineFault()
        {
        }
    }
}
