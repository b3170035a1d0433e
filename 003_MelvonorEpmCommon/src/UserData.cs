using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the user name and full name of an Epm user.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserData
    {
        private string m_userName;
        private string m_fullName;

        public UserData()
        {
        }

        public UserData(string userName, string fullName)
        {
            m_userName = userName;
            m_fullName = fullName;
        }

        /// <summary>
        /// Gets or sets the user's login name.
        /// </summary>
        [DataMember]
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        /// <summary>
        /// Gets or sets the user's full name.
        /// </summary>
        [DataMember]
        public string FullName
        {
            get { return m_fullName; }
            set { m_fullName = value; }
        }
    }
}
