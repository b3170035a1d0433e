namespace Melvonor.Epm.AddressSpaceModel
{
    using System;

    /// <summary>
    /// The configuration for a method.
    /// </summary>
    public class MethodConfiguration
    {
        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="nodeId">The node identifier.</param>
        /// <param name="name">The browse name.</param>
        public MethodConfiguration(NodeIdentifier nodeId, QualifiedName name)
        {
            // The identifier is stored as given; only the browse name is checked for null.
            NodeId = nodeId;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Gets the node identifier for the method.
        /// </summary>
        public NodeIdentifier NodeId { get; }

        /// <summary>
        /// Gets the browse name for the method.
        /// </summary>
        public QualifiedName Name { get; }
    }
}
