namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Password strenght.
    /// </summary>
    public enum PasswordStrength
    {
        /// <summary>
        /// Returned only for a null or empty password.
        /// </summary>
        None,
        Weak,
        Moderate,
        Strong
    }
}
