/*
 * Exception that carries an EpmServerError code. The code survives serialization because it is
 * written as an int under the key "ErrorCode" and cast back on deserialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class EpmServerException : Exception
    {
        private EpmServerError m_error;
        public EpmServerError Error
        {
            get { return m_error; }
            set { m_error = value; }
        }
        /// <summary>
        /// The constructors without an error argument leave m_error at the enum's zero value.
        /// </summary>
        public EpmServerException() : base() { }

        public EpmServerException(string message) : base(message) { }

        public EpmServerException(string message, Exception innerException) : base(message, innerException) { }

        protected EpmServerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads the int written by GetObjectData, so both methods must use the same key.
            m_error = (EpmServerError)info.GetInt32("ErrorCode");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call stores the message and inner exception before the error code is added.
            base.GetObjectData(info, context);

            info.AddValue("ErrorCode", (int)m_error);
        }

        public EpmServerException(string message, EpmServerError error) : base(message)
        {
            m_error = error;
        }
    }
}
