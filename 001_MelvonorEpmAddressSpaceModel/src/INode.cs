using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A node in the address space, as BaseNode exposes it.
    /// </summary>
    public interface INode
    {
        /// <summary>
        /// The unique node identifier.
        /// </summary>
        NodeIdentifier NodeId { get; }

        /// <summary>
        /// The class of the node.
        /// </summary>
        NodeClass NodeClass { get; }

        /// <summary>
        /// The qualified name for the node.
        /// </summary>
        QualifiedName BrowseName { get; }

        /// <summary>
        /// The human readable name for the node.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The detailed description of the node.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// The natural owner of the node; null for external nodes.
        /// </summary>
        NodeIdentifier OwnerNodeId { get; }

        /// <summary>
        /// A byte that represents the role of this node in the event subsystem.
        /// </summary>
        byte EventNotifier { get; }

        /// <summary>
        /// The level of access to the node.
        /// </summary>
        AccessLevels AccessLevel { get; }

        /// <summary>
        /// A mask indicating which attributes are writeable for the node.
        /// </summary>
        uint WriteMask { get; }

        /// <summary>
        /// A mask indicating which attributes are writeable by the current user for the node.
        /// </summary>
        uint UserWriteMask { get; }

        /// <summary>
        /// Returns the references meeting the filter criteria.
        /// </summary>
        IEnumerable<Reference> Browse(BrowseDirection browseDirection, NodeIdentifier referenceTypeId, bool includeSubtypes);

        /// <summary>
        /// Returns information about the node without retrieving any other attributes.
        /// </summary>
        NodeMetadata GetMetadata();

        /// <summary>
        /// Reads an attribute value.
        /// </summary>
        DataValue ReadAttribute(NodeAttribute attribute);

        /// <summary>
        /// Writes an attribute value.
        /// </summary>
        void WriteAttribute(NodeAttribute attribute, DataValue value);
    }
}
