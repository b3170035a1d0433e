using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the name, description and permission alias of a permission group.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PermissionGroupData
    {
        private string m_name;
        private string m_description;
        private string m_permissionAlias;

        /// <summary>
        /// Gets or sets the permission group's name.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets the permission group's description.
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// Gets or sets the permission group's alias.
        /// </summary>
        [DataMember]
        public string PermissionAlias
        {
            get { return m_permissionAlias; }
            set { m_permissionAlias = value; }
        }
    }
}
