using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Event argument used by InstallationCommandBase.FailedEvent
    /// </summary>
    public class CommandFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new instance of CommandFailedEventArgs
        /// </summary>
        /// <param name="text">Text message that describes failure</param>        
        public CommandFailedEventArgs(ILocalizableText text)
        {
            // Exception stays null with this overload.
            Message = text;
        }

        /// <summary>
        /// Constructs a new instance of CommandFailedEventArgs
        /// </summary>
        /// <param name="text">Text message that describes failure</param>        
        /// <param name="ex">The exception that triggered the command to fail.</param>
        public CommandFailedEventArgs(ILocalizableText text, Exception ex)
        {            
            Message = text;
            // Kept alongside the message so that handlers can log the cause of the failure.
            Exception = ex;
        }

        /// <summary>
        /// Error log message that describes the command that raised the event.
        /// </summary>
        public ILocalizableText Message
        {
            get;
            private set;
        }

        /// <summary>
        /// The exception that triggered the command to fail.
        /// </summary>
        public Exception Exception
        {
            get;
            private set;
        }
    }
}
