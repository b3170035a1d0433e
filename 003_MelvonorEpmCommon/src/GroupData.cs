using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the name and description of an Epm group.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GroupData
    {
        private string m_name;
        private string m_description;

        public GroupData()
        {
        }

        public GroupData(string name, string description)
        {
            m_name = name;
            m_description = description;
        }

        /// <summary>
        /// Gets or sets the group's name.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets the group's description.
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }
    }
}
