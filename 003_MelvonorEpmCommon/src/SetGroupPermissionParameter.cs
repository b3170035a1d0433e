/*
 * Carries one permission change for a group: the group's EpmNodeId, a permission alias, and
 * separate allow and deny flags. The private fields are the serialized members, and the properties
 * only read them, so values are set through the four-argument constructor or by deserialization.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    public class SetGroupPermissionParameter
    {
        #region Fields
        [DataMember]
        private EpmNodeId m_groupIdentity;
        [DataMember]
        private string m_permissionAlias;
        [DataMember]
        private bool m_allow;
        [DataMember]
        private bool m_deny;
        #endregion Fields

        #region Constructors
        public SetGroupPermissionParameter()
        {

        }
        /// <summary>
        /// Allow and deny are stored independently, with no check between them, so both may be true
        /// or both false. The alias is kept as given, including null or empty.
        /// </summary>
        public SetGroupPermissionParameter(EpmNodeId groupIdentity, string permissionAlias, bool allow, bool deny)
        {
            m_groupIdentity = groupIdentity;
            m_permissionAlias = permissionAlias;
            m_allow = allow;
            m_deny = deny;
        }
        #endregion Constructors

        #region Public Properties
        public EpmNodeId Group
        {
            get { return m_groupIdentity; }
        }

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
