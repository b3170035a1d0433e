/*
 * Announces added node identifiers together with a list of type identifiers.
 */
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    public interface INodesAddedNotifier
    {
        void NotifyNodesAdded(IList<NodeIdentifier> nodes, IList<NodeIdentifier> types);
    }
}
