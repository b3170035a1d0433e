namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// <see cref="InstallationLogMessage"/> specialized class to log status (pass/fail) of a command execution.
    /// </summary>
    public class CommandLogMessage : InstallationLogMessage
    {
        /// <summary>
        /// Pass-fail status of the log.
        /// </summary>
        public bool Passed
        {
            get;
            set;
        }
    }
}
