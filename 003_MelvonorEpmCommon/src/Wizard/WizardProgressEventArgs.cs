using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Event argument passed on IInstallationService.ProgressChanged
    /// </summary>
    public class WizardProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new instance of WizardProgressEventArgs
        /// </summary>
        /// <param name="progress">Percent of completion from o to 100.</param>
        /// <param name="message">Installation message associated with progress.</param>
        /// <param name="state">Installation position/state</param>
        /// <param name="data">User data associated with progress.</param>
        public WizardProgressEventArgs(int progress, string message, int state, object data)
        {
            ProgressPercent = progress;
            ProgressMessage = message;
            CurrentStep = state;
            Data = data;
        }

        /// <summary>
        /// Constructs a new instance of WizardProgressEventArgs
        /// </summary>
        /// <param name="progress">Percent of completion from o to 100.</param>
        /// <param name="command">Command associated with progress.</param>
        public WizardProgressEventArgs(int progress, IInstallationCommand command)
        {
            // ProgressMessage, CurrentStep and Data stay at their defaults with this overload.
            ProgressPercent = progress;
            Command = command;
        }

        /// <summary>
        /// Percent of completion from 0 to 100.
        /// </summary>
        public int ProgressPercent
        {
            get;
            private set;
        }

        /// <summary>
        /// Installation message associated with the progress.
        /// </summary>
        public string ProgressMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// Current installation state.
        /// </summary>
        public int CurrentStep
        {
            get;
            private set;
        }

        /// <summary>
        /// Installation command associated with the progress.
        /// </summary>
        public IInstallationCommand Command
        {
            get;
            private set;
        }

        /// <summary>
        /// User data associated with the progress.
        /// </summary>
        public object Data
        {
            get;
            private set;
        }
    }
}
