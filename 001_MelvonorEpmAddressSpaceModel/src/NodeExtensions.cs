/*
 * Extension methods that walk a type node and then its chain of super types. One yields every
 * reference found; the other returns the first matching child.
 */
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    public static class NodeExtensions
    {
        /// <summary>
        /// Lazily yields the given type's references first, then its super type's, and so on up the
        /// chain. The do loop means the starting node is always browsed.
        /// </summary>
        public static IEnumerable<Reference> BrowseWithSubtypes(this ITypeNode typeNode,
                                                                BrowseDirection direction,
                                                                NodeIdentifier referenceTypeId,
                                                                bool includeSubtypes)
        {
            ITypeNode node = typeNode;

            do
            {
                IEnumerable<Reference> references = node.Browse(direction, referenceTypeId, includeSubtypes);

                foreach (var result in references)
                {
                    yield return result;
                }

                node = node.SuperType;
            }
            while (node != null);
        }

        /// <summary>
        /// Returns the nearest match. With includeSubtypes false, only the starting type is
        /// searched. Otherwise the search climbs to the root and returns null if no type has the
        /// child.
        /// </summary>
        public static INode GetChild(this ITypeNode typeNode, NodeIdentifier nodeId, bool includeSubtypes)
        {
            ITypeNode node = typeNode;

            do
            {
                INode child = node.GetChild(nodeId);

                if (child != null)
                {
                    return child;
                }

                if (!includeSubtypes)
                {
                    return null;
                }

                node = node.SuperType;
            }
            while (node != null);

            return null;
        }
    }
}
