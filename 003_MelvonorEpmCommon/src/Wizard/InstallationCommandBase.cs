using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Base class for all installation commands
    /// </summary>
    public class InstallationCommandBase : IInstallationCommand
    {
        /// <summary>
        /// Used only to ask the container for a cancel decision, so it must not be null if
        /// GetUserCancelResponse is called.
        /// </summary>
        private IWizardContainer m_container;

        /// <summary>
        /// Constructs a new instance of InstallationCommandBase.
        /// </summary>
        public InstallationCommandBase(IWizardContainer container)
        {
            m_container = container;
            LogMessages = new Collection<InstallationLogMessage>();
        }

        /// <summary>
        /// Execute installation logic
        /// </summary>
        public virtual void Execute()
        {
        }

        /// <summary>
        /// Completes at once by default. Subclasses override it, and it does not call Execute.
        /// </summary>
        public virtual Task ExecuteAsync(CancellationToken cancelToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Cancels currently executing installation logic.
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// Event raised when the command has changed its percent complete.
        /// </summary>
        public event EventHandler<CommandProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Event raised when the command has failed and execution of the command was aborted.
        /// </summary>
        public event EventHandler<CommandFailedEventArgs> Failed;

        /// <summary>
        /// Gets the log messages for this command.
        /// </summary>
        public ICollection<InstallationLogMessage> LogMessages
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the log message for this command.
        /// </summary>
        public virtual ILocalizableText Message
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the current Step for this installation command
        /// </summary>
        public virtual int Step
        {
            get;
            protected set;
        }

        /// <summary>
        /// Pass-fail status of this command after it has been executed.
        /// </summary>
        public bool Passed
        {
            get;
            // False until a subclass sets it, and OnFailed also resets it to false.
            protected set;
        }

        /// <summary>
        /// Gets the Cancel response from the wizard container.
        /// </summary>
        /// <param name="caption">Caption information for the cancel input</param>
        /// <param name="message">Message information for the cancel input</param>
        /// <returns>Returns the respond of the container OnCancel</returns>
        protected bool GetUserCancelResponse(ILocalizableText caption, ILocalizableText message)
        {
            // Throws NullReferenceException when the command was built with a null container.
            return m_container.OnCancel(caption, message);
        }

        /// <summary>
        /// Used by subclasses to indicate that this command has failed, and if there are
        /// child actions left to execute after this one, then kill them
        /// </summary>
        /// <param name="text">An untranslated text indicating what has triggered the command to fail.</param>
        protected void OnFailed(ILocalizableText text)
        {
            // Set before the event is raised so that handlers already see the failed state.
            Passed = false;
            // Without subscribers, only Passed changes.
            if (Failed != null)
            {
                Failed(this, new CommandFailedEventArgs(text));
            }
        }

        /// <summary>
        /// Used by subclasses to indicate how much they are complete.
        /// </summary>
        /// <param name="percentComplete">
        /// Percentage complete from 0.0 to 1.0
        /// </param>
        protected void OnProgressChanged(int percentComplete)
        {
            // A null message means the progress update carries no new text.
            OnProgressChanged(percentComplete, null);
        }

        /// <summary>
        /// Used by subclasses to indicate how much they are complete and use an overload message.
        /// </summary>
        /// <param name="percentComplete">
        /// Percentage complete from 0.0 to 1.0
        /// </param>
        /// <param name="message">New message associated with progress.</param>
        protected void OnProgressChanged(int percentComplete, ILocalizableText message)
        {
            // The event is read twice, so an unsubscribe between the check and the call on another
            // thread can cause a NullReferenceException.
            if (ProgressChanged != null)
            {
                CommandProgressEventArgs args = new CommandProgressEventArgs(
                    percentComplete,
                    message);
                ProgressChanged(this, args);
            }
        }

        /// <summary>
        /// Adds a command log information to the command from the string given.
        /// </summary>
        /// <param name="text">
        /// String that forms the command log message.
        /// </param>
        public void AddCommandLog(string text)
        {
            CommandLogMessage message = new CommandLogMessage
            {
                Message = new BypassText(text),
                Step = Step,
                Time = DateTime.Now,
                Passed = true,    // Whether the command failed or not is changed when an error log is added to the command.
            };
            LogMessages.Add(message);
        }

        /// <summary>
        /// Adds a command log information to the command from the string given.
        /// </summary>
        /// <param name="localizableText">Localizable <see cref="ILocalizableText"/>.</param>
        public void AddCommandLog(ILocalizableText localizableText)
        {
            CommandLogMessage message = new CommandLogMessage
            {
                Message = localizableText,
                Step = Step,
                Time = DateTime.Now,
                Passed = true    // Whether the command failed or not is changed when an error log is added to the command.
            };
            LogMessages.Add(message);
        }
    }
}
