/*
 * Event data carrying the identifiers of newly added nodes and, in a separate array, their type
 * ids. Both arrays are stored and returned as given, without copying.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    public class NodesAddedEventArgs : EventArgs
    {
        private NodeIdentifier[] m_identifiers;
        private NodeIdentifier[] m_typeIds;

        public NodesAddedEventArgs(NodeIdentifier[] identifiers, NodeIdentifier[] typeIds)
        {
            m_identifiers = identifiers;
            m_typeIds = typeIds;
        }

        public NodeIdentifier[] GetNodesAdded()
        {
            return m_identifiers;
        }

        public NodeIdentifier[] GetNodesTypes()
        {
            return m_typeIds;
        }
    }
}
