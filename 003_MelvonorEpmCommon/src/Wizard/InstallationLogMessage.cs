using System;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Base class for installation command logs.
    /// </summary>
    public class InstallationLogMessage
    {
        /// <summary>
        /// Constructs a new instance of InstallationLogMessage.
        /// </summary>
        public InstallationLogMessage()
        {
            // Created empty so that children can be added straight away; the collection itself
            // cannot be replaced.
            Children = new Collection<InstallationLogMessage>();
        }

        /// <summary>
        /// Command Step.
        /// </summary>
        public int Step
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the message for the installation log message.
        /// </summary>
        public ILocalizableText Message
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the detail message for an error.
        /// </summary>
        /// <remarks>Set only for error messages.</remarks>
        public string Details
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the time for the installation log message.
        /// </summary>
        public DateTime Time
        {
            // The base command stamps local time, not UTC.
            get;
            set;
        }

        /// <summary>
        /// Gets the child log messages for this message.
        /// </summary>
        public Collection<InstallationLogMessage> Children
        {
            get;
            private set;
        }
    }
}
