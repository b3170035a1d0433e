namespace Melvonor.Epm.AddressSpaceModel
{
    using System;

    /// <summary>
    /// The configuration for an event.
    /// </summary>
    public class EventConfiguration
    {
        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="name">The browse name.</param>
        public EventConfiguration(QualifiedName name)
        {
            // A null browse name is rejected here, so Name is never null afterwards.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Gets the browse name for the event.
        /// </summary>
        public QualifiedName Name { get; }
    }
}
