/*
 * Defines a registry of nodes and the references between them. Nodes are added, fetched or removed
 * by identifier, and instances are created from a type identifier. References are added, removed
 * and browsed by direction and reference type. Events announce added nodes, removed nodes and
 * registered reference types.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    public interface INodeRegistry
    {
        void AddNode(INode node);

        void RemoveNode(NodeIdentifier nodeId, bool deleteTargetReferences);
        void RemoveNodes(IEnumerable<NodeIdentifier> nodeIdentities, bool deleteTargetReferences);

        INode GetNode(NodeIdentifier nodeId);

        /// <summary>
        /// Because of params, callers can pass zero or more arguments without building an array.
        /// </summary>
        IInstanceNode Create(NodeIdentifier typeId, NodeIdentifier instanceId, params object[] inputArguments);

        void AddReference(NodeIdentifier sourceId, NodeIdentifier targetId, NodeIdentifier referenceTypeId,
            bool isInverse);

        void RemoveReference(NodeIdentifier sourceId, NodeIdentifier targetId, NodeIdentifier referenceTypeId,
            bool isInverse);

        IEnumerable<Reference> Browse(NodeIdentifier nodeToBrowse, BrowseDirection browseDirection,
            NodeIdentifier referenceTypeId, bool includeSubtypes);

        IEventManager EventManager { get; }

        INamespaceManager NamespaceManager { get; }

        event EventHandler<ReferenceTypeRegisteredEventArgs> ReferenceTypeRegistered;

        event EventHandler<NodesRemovedEventArgs> NodesRemoved;

        event EventHandler<NodesAddedEventArgs> NodesAdded;
    }
}
