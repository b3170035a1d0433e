using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents an open session: its id and the name of the user who opened it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SessionData
    {
        #region Fields
        [DataMember]
        private Guid m_sessionId;
        [DataMember]
        private string m_userName;
        #endregion

        #region Public Properties
        public Guid SessionId
        {
            get { return m_sessionId; }
            set { m_sessionId = value; }
        }

        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }
        #endregion
    }
}
