using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the basic information of a user: the Id and Name
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserIdentity
    {
        private string m_name;
        private EpmNodeId m_identity;

        public UserIdentity()
        {
        }

        public UserIdentity(EpmNodeId identity, string name)
        {
            m_identity = identity;
            m_name = name;
        }

        /// <summary>
        /// Gets or sets the Id of the user
        /// </summary>
        [DataMember]
        public EpmNodeId Identity
        {
            get { return m_identity; }
            set { m_identity = value; }
        }

        /// <summary>
        /// Gets or sets the Name of the user
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
    }
}
