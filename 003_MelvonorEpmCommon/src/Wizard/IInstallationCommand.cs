using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Represents an abstract action that can be provided to and executed by install service
    /// </summary>
    public interface IInstallationCommand
    {
        /// <summary>
        /// Execute installation logic
        /// </summary>
        void Execute();

        /// <summary>
        /// Async counterpart of Execute that can be cancelled through the token.
        /// </summary>
        Task ExecuteAsync(CancellationToken cancelToken);

        /// <summary>
        /// Cancel currently executing installation logic
        /// </summary>
        void Cancel();

        /// <summary>
        /// Gets the log messages for this command
        /// </summary>
        ICollection<InstallationLogMessage> LogMessages { get; }

        /// <summary>
        /// Gets the log message for this command
        /// </summary>
        ILocalizableText Message { get; }

        /// <summary>
        /// Pass-fail status of this command after it has been executed.
        /// </summary>
        bool Passed { get; }

        /// <summary>
        /// Event raised when the command has changed its percent complete
        /// </summary>
        event System.EventHandler<CommandProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Event raised when the command has failed and execution of the command was aborted
        /// </summary>
        event System.EventHandler<CommandFailedEventArgs> Failed;

        /// <summary>
        /// Integer step for this installation item
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Step")]
        int Step { get; }
    }
}
