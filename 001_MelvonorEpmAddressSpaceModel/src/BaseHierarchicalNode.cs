namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A hierarchical address space node.
    /// </summary>
    public abstract class BaseHierarchicalNode : BaseNode, IHierarchicalNode
    {
        protected BaseHierarchicalNode(INodeRegistry registry, NodeIdentifier nodeId) : base(registry, nodeId) { }

        /// <summary>
        /// Retrieves a child node.
        /// </summary>
        /// <param name="nodeId">The relative identifier.</param>
        /// <returns>Returns the requested node or null if not found.</returns>
        public INode GetChild(NodeIdentifier nodeId)
        {
            return OnGetChild(nodeId);
        }

        protected abstract INode OnGetChild(NodeIdentifier nodeId);

        /// <summary>
        /// Retrieves a child node.
        /// </summary>
        /// <param name="nodeId">The absolute identifier.</param>
        /// <returns>Returns the requested node or null if not found.</returns>
        protected INode GetChildNodeFromType(ITypeNode typeNode, NodeIdentifier nodeId)
        {
            if (nodeId.IdentifierType == IdentifierType.ObjectCombinedWithProperty)
            {
                // In namespace 0 only the property number is kept; elsewhere the type's numeric id
                // is combined with it.
                if (typeNode.NodeId.NamespaceIndex == 0)
                    nodeId = new NodeIdentifier((uint)nodeId.PropertyIdentifier, typeNode.NodeId.NamespaceIndex);
                else nodeId = new NodeIdentifier(typeNode.NodeId.Numeric32Identifier, nodeId.PropertyIdentifier, typeNode.NodeId.NamespaceIndex);
            }
            else
            {
                nodeId = nodeId.ToNamespace(typeNode.NodeId.NamespaceIndex);
            }

            // try the node on the variable type definition.
            INode node = typeNode.GetChild(nodeId);

            // try its super types if not found.
            if (node == null && typeNode.SuperType != null)
            {
                // The identifier has already been rewritten in the first type's namespace, and
                // that same identifier is passed unchanged to every supertype.
                return GetChildNodeFromType(typeNode.SuperType, nodeId);
            }

            return node;
        }
    }
}
