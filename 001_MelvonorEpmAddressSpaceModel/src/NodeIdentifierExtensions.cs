/*
 * Reduces a node identifier to its root. An object-with-property id becomes the plain object id in
 * the same namespace, a hierarchical id becomes its first part, and any other id is returned
 * unchanged.
 */
using System.Linq;

namespace Melvonor.Epm.AddressSpaceModel
{
    public static class NodeIdentifierExtensions
    {
        public static NodeIdentifier GetRoot(this NodeIdentifier nodeId)
        {
            if (nodeId.IdentifierType == IdentifierType.ObjectCombinedWithProperty)
            {
                return new NodeIdentifier(nodeId.ObjectIdentifier, nodeId.NamespaceIndex);
            }

            if (HierarchicalNodeIdentifier.IsEncodedAsHierarchical(nodeId))
            {
                return HierarchicalNodeIdentifier.Parts(nodeId).FirstOrDefault();
            }

            return nodeId;
        }
    }
}
