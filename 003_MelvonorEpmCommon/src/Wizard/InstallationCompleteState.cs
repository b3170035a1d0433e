namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Installation Complete state.
    /// </summary>
    public enum InstallationCompleteState
    {
        /// <summary>
        /// Default value, used before any outcome is known.
        /// </summary>
        None,
        Successful,
        Failed,
        Canceled,
    }
}
