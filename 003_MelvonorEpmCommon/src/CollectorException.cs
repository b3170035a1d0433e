/*
 * Attaches a CollectorError code to an exception. The code survives serialization under the
 * "ErrorCode" key and is appended to Message unless it is Undefined.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class CollectorException : Exception
    {
        /// <summary>
        /// Keeps its default unless the (message, error) constructor or the Error setter assigns
        /// it.
        /// </summary>
        private CollectorError m_error;

        public CollectorException()
        {
        }

        public CollectorException(string message) : base(message)
        {
        }

        public CollectorException(string message, CollectorError error) : base(message)
        {
            this.m_error = error;
        }

        public CollectorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected CollectorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one written in GetObjectData, and the value is stored as an
            // int and cast back to the enum.
            this.m_error = (CollectorError)info.GetInt32("ErrorCode");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", (int)this.m_error);
        }

        public CollectorError Error { get => this.m_error; set => this.m_error = value; }

        /// <summary>
        /// Builds a new object on each access, using base.Message so the error name is not added
        /// twice.
        /// </summary>
        public CollectorErrorData ErrorData => new CollectorErrorData()
        {
            Error = this.m_error,
            Message = base.Message
        };

        public override string Message
        {
            get
            {
                if (this.Error == CollectorError.Undefined)
                {
                    return base.Message;
                }
                // For example, "Bad input" with InvalidArgument reads as "Bad input, Error:
                // InvalidArgument".
                return base.Message + ", Error: " + this.Error.ToString();
            }
        }
    }
}
