/*
 * Carries a password change for one user: the user's EpmNodeId and the new password string,
 * serialized through the private fields.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    public class SetPasswordParameter
    {
        #region Fields
        [DataMember]
        private EpmNodeId m_userIdentity;
        [DataMember]
        private string m_newPassword;
        #endregion Fields

        #region Constructors
        public SetPasswordParameter()
        {

        }
        /// <summary>
        /// Both values are stored as given, without any validation, so a null or empty password
        /// passes through unchanged.
        /// </summary>
        public SetPasswordParameter(EpmNodeId userIdentity, string newPassword)
        {
            m_userIdentity = userIdentity;
            m_newPassword = newPassword;
        }
        #endregion Constructors

        #region Public Properties

        public EpmNodeId Identity
        {
            get
            {
                return m_userIdentity;
            }
        }

        public string NewPassword
        {
            get
            {
                return m_newPassword;
            }
        }
        #endregion Public Properties
    }
}
