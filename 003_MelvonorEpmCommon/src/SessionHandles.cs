/*
 * Carries two GUIDs, a session handle and a session id, as one data-contract object whose private
 * fields are the serialized members.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    public class SessionHandles
    {
        #region Constructors
        public SessionHandles()
        {

        }

        /// <summary>
        /// Arguments come handle first and then id, the reverse of the field declaration order.
        /// Because both are Guid, swapped arguments at a call site compile without complaint.
        /// </summary>
        public SessionHandles(Guid sessionHandle, Guid sessionId)
        {
            m_sessionHandle = sessionHandle;
            m_sessionId = sessionId;
        }
        #endregion
        #region Fields
        [DataMember]
        private Guid m_sessionId;
        [DataMember]
        private Guid m_sessionHandle;
        #endregion
        #region Public Properties

        public Guid SessionId
        {
            get { return m_sessionId; }
            set { m_sessionId = value; }
        }

        public Guid SessionHandle
        {
            get { return m_sessionHandle; }
            set { m_sessionHandle = value; }
        }
        #endregion
    }
}
