using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Event arguments for InstallationCommandBase.CancelCommand
    /// </summary>
    public class CommandCancelEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new instance of CommandCancelEventArgs
        /// </summary>
        /// <param name="caption">Caption for the command</param>
        /// <param name="message">Message for the command</param>
        /// <param name="cancel">Flag indicating whether to cancel or not</param>
        public CommandCancelEventArgs(ILocalizableText caption, ILocalizableText message, bool cancel)
        {
            Caption = caption;
            Message = message;
            // The cancel flag is captured at construction and cannot be changed by handlers,
            // because the setter is private.
            Cancel = cancel;
        }

        /// <summary>
        /// Constructs a new instance of CommandCancelEventArgs
        /// </summary>
        /// <param name="caption">Caption for the command</param>
        /// <param name="message">Message for the command</param>
        /// <param name="cancel">Flag indicating whether to cancel or not</param>
        /// <param name="ex">The exception</param>
        public CommandCancelEventArgs(ILocalizableText caption, ILocalizableText message, bool cancel, Exception ex)
        {
            Caption = caption;
            Message = message;
            Cancel = cancel;
            // Null when the cancel did not come from an error.
            Exception = ex;
        }

        /// <summary>
        /// Caption for the command
        /// </summary>
        public ILocalizableText Caption
        {
            get;
            private set;
        }

        /// <summary>
        /// Message for the command
        /// </summary>
        public ILocalizableText Message
        {
            get;
            private set;
        }

        /// <summary>
        /// Flag indicating whether to cancel or not
        /// </summary>
        public bool Cancel
        {
            get;
            private set;
        }

        /// <summary>
        /// The <see cref="Exception"/>
        /// </summary>
        public Exception Exception { get; private set; }
    }
}
