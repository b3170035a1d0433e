namespace Melvonor.Epm.AddressSpaceModel
{
    using System;

    /// <summary>
    /// The configuration for a property.
    /// </summary>
    public class PropertyConfiguration
    {
        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="nodeId">The node identifier.</param>
        /// <param name="dataTypeId">The data type node identifier.</param>
        /// <param name="name">The browse name.</param>
        public PropertyConfiguration(NodeIdentifier nodeId, NodeIdentifier dataTypeId, QualifiedName name)
        {
            // Only the constructor checks the name for null; the setters below accept any value,
            // including null.
            NodeId = nodeId;
            DataTypeId = dataTypeId;
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        /// <summary>
        /// Gets the node identifier for the property.
        /// </summary>
        public NodeIdentifier NodeId { get; set; }

        /// <summary>
        /// Gets the data type node identifier for the property.
        /// </summary>
        public NodeIdentifier DataTypeId { get; set; }

        /// <summary>
        /// Gets the browse name for the property.
        /// </summary>
        public QualifiedName Name { get; set; }
    }
}
