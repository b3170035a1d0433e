using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Represents an install service to be used within a wizard UI.
    /// </summary>
    public interface IInstallationService: IDisposable
    {
        /// <summary>
        /// Notifies an installation step and sub-step progress changed
        /// </summary>
        event EventHandler<WizardProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Notifies an installation error
        /// </summary>
        event EventHandler<WizardErrorEventArgs> InstallError;

        /// <summary>
        /// Notifies installation completion
        /// </summary>
        event EventHandler<WizardCompleteEventArgs> InstallCompleted;

        /// <summary>
        /// Begins the install process asynchronously
        /// </summary>
        /// <param name="wizardData">Encapsulates all of the wizard's collected data in a single instance</param>
        /// <param name="steps">Defines how the number of steps within the wizard UI</param>
        void BeginAsync(object wizardData, Queue<int> steps);

        /// <summary>
        /// Cancel the async install process
        /// </summary>
        void CancelAsync();
    }
}
