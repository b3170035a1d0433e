namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The attributes of a node that describe it without reading its value.
    /// </summary>
    public class NodeMetadata
    {
        public NodeMetadata(NodeIdentifier nodeId)
        {
            NodeId = nodeId;
        }

        /// <summary>
        /// The node identifier.
        /// </summary>
        public NodeIdentifier NodeId { get; }

        /// <summary>
        /// The human readable name for the node.
        /// </summary>
        public LocalizedText DisplayName { get; set; }

        /// <summary>
        /// The qualified name for the node.
        /// </summary>
        public QualifiedName BrowseName { get; set; }

        /// <summary>
        /// The class of the node.
        /// </summary>
        public NodeClass NodeClass { get; set; }

        /// <summary>
        /// The role of the node in the event subsystem (EventNotifiers flags).
        /// </summary>
        public byte EventNotifier { get; set; }
    }
}
