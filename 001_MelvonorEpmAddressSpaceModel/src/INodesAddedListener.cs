/*
 * Receives added node identifiers alongside a list of type identifiers.
 */
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    public interface INodesAddedListener
    {
        void OnNodesAdded(IList<NodeIdentifier> ids, IList<NodeIdentifier> typeIds);
    }
}
