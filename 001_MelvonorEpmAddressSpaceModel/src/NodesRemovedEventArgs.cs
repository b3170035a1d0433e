using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Carries the removed node identifiers, returned exactly as passed in.
    /// </summary>
    public class NodesRemovedEventArgs : EventArgs
    {
        private NodeIdentifier[] m_identifiers;

        public NodesRemovedEventArgs(NodeIdentifier[] identifiers)
        {
            m_identifiers = identifiers;
        }

        public NodeIdentifier[] GetNodesRemoved()
        {
            return m_identifiers;
        }
    }
}
