using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Event argument when the wizard has finished executing all available Install commands.
    /// </summary>
    public class WizardCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the WizardCompleteEventArgs
        /// </summary>
        /// <param name="state">Contains the current (overall) status of all executing installation commands</param>
        public WizardCompleteEventArgs(InstallationCompleteState state)
        {
            // The state is fixed at construction and covers the whole run, not a single command.
            CompleteState = state;
        }

        /// <summary>
        /// Installation complete state after execute commands.
        /// </summary>
        public InstallationCompleteState CompleteState
        {
            get;
            private set;
        }
    }
}
