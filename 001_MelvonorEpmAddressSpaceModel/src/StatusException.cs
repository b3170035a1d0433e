/*
 * Wraps a Status in an exception so that a failure's status travels with the throw. The status
 * survives binary serialization: GetObjectData stores its Code under a fixed key, and the
 * protected constructor rebuilds the Status from that key.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// An exception that carries the Status of the failure.
    /// </summary>
    [Serializable]
    public class StatusException : Exception
    {
        private const string StatusProperty = "StatusCode";

        private Status m_status;

        public StatusException(Status status)
        {
            m_status = status;
        }

        /// <summary>
        /// This constructor leaves m_status at its default value.
        /// </summary>
        public StatusException(string message) : base(message)
        {
        }

        public StatusException(string message, Status status) : base(message)
        {
            m_status = status;
        }

        public StatusException(string message, Status status, Exception inner) : base(message, inner)
        {
            m_status = status;
        }

        protected StatusException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one GetObjectData writes, so renaming StatusProperty stops
            // data serialized under the old name from being read.
            m_status = new Status(info.GetUInt32(StatusProperty));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(StatusProperty, m_status.Code);
        }

        public Status Status
        {
            get { return m_status; }
        }
    }
}
