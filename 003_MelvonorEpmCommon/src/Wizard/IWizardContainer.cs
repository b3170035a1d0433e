namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Represents the container of all InstallationCommand objects.
    /// </summary>
    public interface IWizardContainer
    {
        /// <summary>
        /// Used by InstallationCommand objects to obtain a response to a cancel invocation
        /// </summary>
        /// <param name="caption">Caption information for the cancel input</param>
        /// <param name="message">Message information for the cancel input</param>
        /// <returns>Returns True if the cancel is to proceed; False otherwise.</returns>
        bool OnCancel(ILocalizableText caption, ILocalizableText message);
    }
}
