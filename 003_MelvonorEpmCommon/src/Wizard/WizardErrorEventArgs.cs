using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Argument that occurs during Install Error
    /// </summary>
    public class WizardErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of WizardErrorEventArgs
        /// </summary>
        /// <param name="data">Command error data containing a specific error (including exception)</param>
        public WizardErrorEventArgs(InstallationErrorData data)
        {
            // Command and Details stay null with this overload, and ErrorData stays null with the
            // other, so handlers must check which one is set.
            ErrorData = data;
        }

        /// <summary>
        /// Constructs a new instance of WizardErrorEventArgs
        /// </summary>
        /// <param name="command">Specifies the command associated with the error</param>
        /// <param name="details">Details of the failure</param>
        public WizardErrorEventArgs(IInstallationCommand command, ILocalizableText details)
        {
            Command = command;
            Details = details;
        }

        /// <summary>
        /// Installation command associated with the error.
        /// </summary>
        public IInstallationCommand Command
        {
            get;
            private set;
        }

        /// <summary>
        /// Details of the failure.
        /// </summary>
        public ILocalizableText Details
        {
            get;
            private set;
        }

        /// <summary>
        /// user data associated with the display error
        /// </summary>
        public InstallationErrorData ErrorData
        {
            get;
            private set;
        }
    }
}
