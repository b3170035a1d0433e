namespace Melvonor.Epm.AddressSpaceModel
{
    using System;

    /// <summary>
    /// The configuration for a component.
    /// </summary>
    public class ComponentConfiguration
    {
        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="nodeId">The node identifier.</param>
        /// <param name="name">The browse name.</param>
        public ComponentConfiguration(NodeIdentifier nodeId, QualifiedName name)
        {
            // The identifier is stored as given; only the browse name is checked for null.
            NodeId = nodeId;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Gets the node identifier for the component.
        /// </summary>
        public NodeIdentifier NodeId { get; }

        /// <summary>
        /// Gets the browse name for the component.
        /// </summary>
        public QualifiedName Name { get; }
    }
}
