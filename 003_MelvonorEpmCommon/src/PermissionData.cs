/*
 * Carries one permission as an alias with Allow and Deny flags. The constructor sets them, and the
 * IPermissionEntity getters expose them read-only.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// One permission: its alias with independent Allow and Deny flags.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PermissionData : IPermissionEntity
    {
        #region Fields
        /// <summary>
        /// The data members sit on the fields, since the properties have no setters, and data
        /// contract serialization writes and restores the fields directly.
        /// </summary>
        [DataMember]
        private string m_permissionAlias;
        [DataMember]
        private bool m_allow;
        [DataMember]
        private bool m_deny;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Leaves the alias null and both flags false.
        /// </summary>
        public PermissionData()
        {
        }

        public PermissionData(string permissionAlias, bool allow, bool deny)
        {
            m_permissionAlias = permissionAlias;
            // The two flags are stored independently; nothing here stops both from being true.
            m_allow = allow;
            m_deny = deny;
        }
        #endregion Constructors

        #region Public Properties
        public string PermissionAlias
        {
            get { return m_permissionAlias; }
        }

        public bool Allow
        {
            get { return m_allow; }
        }

        public bool Deny
        {
            get { return m_deny; }
        }
        #endregion Public Properties
    }
}
