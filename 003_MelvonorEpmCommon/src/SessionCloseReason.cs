namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Specifies why a session is closing.
    /// </summary>
    public enum SessionCloseReason
    {
        /// <summary>
        /// Session remains open.
        /// </summary>
        CRStillOpen = 0,

        /// <summary>
        /// Normal user logoff.
        /// </summary>
        CRNormalLogOff,

        /// <summary>
        /// Session closed because user is inactive.
        /// </summary>
        CRInactivityClose,

        /// <summary>
        /// Session closed by the administrator.
        /// </summary>
        CRAdminClose,

        /// <summary>
        /// Session closed as an unwanted behavior of a user.
        /// </summary>
        CRBadBehaviorClose
    }
}
