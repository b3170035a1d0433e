namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Base interface for InstallApp that can return localizable message strings.
    /// </summary>
    /// <remarks> Use this interface to provide localizable progress and error messages.</remarks>
    public interface ILocalizableText
    {
        /// <summary>
        /// Gets the localizable string value for the message.
        /// </summary>
        string Text
        {
            // Holds the already localized string that is shown to the user.
            get;
        }
    }
}
