using System;
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The base class for all nodes in the address space.
    /// </summary>
    public abstract class BaseNode : IDisposable, INode
    {
        public abstract NodeClass NodeClass { get; }
        private readonly NodeIdentifier m_nodeId;
        private readonly INodeRegistry m_registry;
        private bool m_disposed;

        /// <summary>
        /// The registry is required, because Browse and EventNotifier query it; access defaults to
        /// current read.
        /// </summary>
        protected BaseNode(INodeRegistry registry, NodeIdentifier nodeId)
        {
            m_registry = registry ?? throw new ArgumentNullException(nameof(registry));
            m_nodeId = nodeId;
            AccessLevel = AccessLevels.CurrentRead;
        }

        /// <summary>
        /// The unique node identifier.
        /// </summary>
        public NodeIdentifier NodeId => m_nodeId;

        /// <summary>
        /// The qualified name for the node.
        /// </summary>
        public virtual QualifiedName BrowseName => new QualifiedName(DisplayName, NodeId.NamespaceIndex);

        /// <summary>
        /// The natural owner of the node. Always null for external nodes.
        /// </summary>
        public virtual NodeIdentifier OwnerNodeId
        {
            get { return null; }
        }

        /// <summary>
        /// A byte that represents the role of this node in the event subsystem.
        /// </summary>
        public virtual byte EventNotifier 
        {
            get
            {
                byte eventNotifier = EventNotifiers.None;

                // The subscribe flag is set when the event manager reports this node as a notifier
                // or as an event source.
                if (m_registry.EventManager.IsNotifier(m_nodeId) || m_registry.EventManager.IsEventSource(m_nodeId))
                {
                    eventNotifier |= EventNotifiers.SubscribeToEvents;
                }

                return eventNotifier;
            }
        }

        /// <summary>
        /// The human readable name for the node.
        /// </summary>
        public virtual string DisplayName { get; set; }

        /// <summary>
        /// The detailed description of the node.
        /// </summary>
        public virtual string Description
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// The level of access to the node.
        /// </summary>
        public virtual AccessLevels AccessLevel { get; protected set; }

        /// <summary>
        /// Returns the references meeting the filter criteria.
        /// </summary>
        /// <param name="browseDirection">The browse direction for the reference.</param>
        /// <param name="referenceTypeId">The reference type id for the reference.</param>
        /// <param name="includeSubtypes">Whether subtypes of the reference type id are included.</param>
        /// <returns>Returns a collection of references meeting the filter criteria.</returns>
        public IEnumerable<Reference> Browse(BrowseDirection browseDirection,
                                             NodeIdentifier referenceTypeId,
                                             bool includeSubtypes)
        {
            // Because the method is an iterator, this disposed check runs only when enumeration
            // begins, not when Browse is called.
            CheckDisposed();

            // get references registered in the reference table registered by the manager.
            foreach (Reference reference in m_registry.Browse(NodeId, browseDirection, referenceTypeId, includeSubtypes))
            {
                yield return reference;
            }

            // add forward references for node
            if (browseDirection == BrowseDirection.Forward || browseDirection == BrowseDirection.Both)
            {
                // get references defined by derived class.
                IEnumerable<Reference> references = OnBrowseForward(referenceTypeId, includeSubtypes);

                foreach (Reference reference in references)
                {
                    yield return reference;
                }
            }

            // add inverse references for node
            if (browseDirection == BrowseDirection.Inverse || browseDirection == BrowseDirection.Both)
            {
                // get references defined by derived class.
                IEnumerable<Reference> references = OnBrowseInverse(referenceTypeId, includeSubtypes);

                foreach (Reference reference in references)
                {
                    yield return reference;
                }
            }
        }

        /// <summary>
        /// Returns information about the node without retrieving any other attributes.
        /// </summary>
        public virtual NodeMetadata GetMetadata()
        {
            CheckDisposed();

            return new NodeMetadata(NodeId)
            {
                DisplayName = new LocalizedText() { Text = DisplayName },
                BrowseName = BrowseName,
                NodeClass = NodeClass,
                EventNotifier = EventNotifier
            };
        }

        /// <summary>
        /// Reads an attribute value.
        /// </summary>
        /// <param name="attribute">Node attribute value.</param>
        /// <returns>Returns the requested attribute value.</returns>
        public DataValue ReadAttribute(NodeAttribute attribute)
        {
            CheckDisposed();
            return OnReadAttribute(attribute);
        }

        /// <summary>
        /// Writes an attribute value.
        /// </summary>
        /// <param name="attribute">The attribute to write.</param>
        /// <param name="value">The value to write.</param>
        public void WriteAttribute(NodeAttribute attribute, DataValue value)
        {
            CheckDisposed();
            OnWriteAttribute(attribute, value);
        }

        /// <summary>
        /// Retrieves a mask indicating which attributes are still writeable for the node.
        /// </summary>
        public uint WriteMask
        {
            get
            {
                // Each mask starts at zero, so no attribute is writable unless an override sets
                // bits.
                return OnWriteMask(0);
            }
        }

        /// <summary>
        /// Retrieves a mask indicating which attributes are still writeable by the current user for the node.
        /// </summary>
        public uint UserWriteMask
        {
            get
            {
                return OnUserWriteMask(0);
            }
        }

        #region Protected Properties
        /// <summary>
        /// Returns the registry that the node belongs to.
        /// </summary>
        protected INodeRegistry NodeRegistry => m_registry;

        protected bool Disposed => m_disposed;
        #endregion

        /// <summary>
        /// Updates the WriteMask to set custom writeable attributes for the node.
        /// </summary>
        protected virtual uint OnWriteMask(uint mask)
        {
            return mask;
        }

        /// <summary>
        /// Updates the UserWriteMask to set custom writeable attributes for the node.
        /// </summary>
        protected virtual uint OnUserWriteMask(uint mask)
        {
            return mask;
        }

        /// <summary>
        /// Throws an exception if the node is disposed.
        /// </summary>
        protected void CheckDisposed()
        {
            if (Disposed)
            {
                throw new ObjectDisposedException(NodeId.ToString());
            }
        }

        #region Virtual Methods
        /// <summary>
        /// Defines custom references for the node.
        /// </summary>
        protected virtual IEnumerable<Reference> OnBrowseForward(NodeIdentifier referenceTypeId, bool includeSubtypes)
        {
            yield break;
        }

        /// <summary>
        /// Defines custom inverse references for the node.
        /// </summary>
        protected virtual IEnumerable<Reference> OnBrowseInverse(NodeIdentifier referenceTypeId, bool includeSubtypes)
        {
            yield break;
        }

        protected virtual void OnWriteAttribute(NodeAttribute attribute, DataValue dataValue)
        {
            throw new BadAttributeException();
        }

        protected virtual DataValue OnReadAttribute(NodeAttribute attribute)
        {
            switch (attribute)
            {
                case NodeAttribute.NodeId: return new DataValue(NodeId);
                case NodeAttribute.NodeClass: return new DataValue(NodeClass);
                case NodeAttribute.BrowseName: return new DataValue(BrowseName);
                case NodeAttribute.DisplayName: return new DataValue(new LocalizedText(DisplayName));
                case NodeAttribute.Description: return new DataValue(new LocalizedText(Description));

                case NodeAttribute.WriteMask: return new DataValue(WriteMask);
                case NodeAttribute.UserWriteMask: return new DataValue(UserWriteMask);
                case NodeAttribute.EventNotifier: return new DataValue(EventNotifier);

                // User access level is reported the same as access level; no per-user rules are
                // applied here.
                case NodeAttribute.AccessLevel:
                case NodeAttribute.UserAccessLevel:
                {
                    return new DataValue(AccessLevel);
                }
            }

            // Any attribute not handled above, such as Value, throws BadAttributeException.
            throw new BadAttributeException();
        }
        #endregion

        /// <summary>
        /// Determines if a reference should be returned for a browse.
        /// </summary>
        protected static bool IsRequired(NodeIdentifier referenceTypeId, NodeIdentifier browsedReferenceTypeId, bool includeSubtypes)
        {
            // NodeIdentifier.Null indicates that all references should be returned.
            if (referenceTypeId == NodeIdentifier.Null || referenceTypeId == browsedReferenceTypeId)
            {
                return true;
            }

            // check if the browsed reference type derives from the requested reference type id.
            if (includeSubtypes && ReferenceHierarchy.Instance.IsDerivedFrom(browsedReferenceTypeId, referenceTypeId))
            {
                return true;
            }

            return false;
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// An overrideable version of the Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only a call with disposing true marks the node disposed; after that, the public
            // operations that call CheckDisposed throw.
            if (disposing)
            {
                m_disposed = true;
            }
        }
        #endregion
    }
}
