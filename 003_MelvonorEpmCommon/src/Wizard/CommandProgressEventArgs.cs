using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Event args passed from InstallationCommandBase.ProgressChanged event
    /// </summary>
    public class CommandProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new instance of CommandProgressEventArgs
        /// </summary>
        /// <param name="progress">Percent complete of given command - from 0 to 100.</param>
        /// <param name="message">Current message for a given command.</param>
        public CommandProgressEventArgs(int progress, ILocalizableText message)
        {
            // No range check is made, so values outside 0 to 100 pass through unchanged.
            PercentComplete = progress;
            Message = message;
        }

        /// <summary>
        /// Percent complete of given command - from 0 to 100.
        /// </summary>
        public int PercentComplete
        {
            get;
            private set;
        }

        /// <summary>
        /// Current message for a given command.
        /// </summary>
        public ILocalizableText Message
        {
            get;
            private set;
        }
    }
}
