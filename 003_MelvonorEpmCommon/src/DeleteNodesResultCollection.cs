/*
 * Ordered list of DeleteNodesResult values; the IList constructor wraps the given list, so both
 * see the same items.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class DeleteNodesResultCollection : System.Collections.ObjectModel.Collection<DeleteNodesResult>
    {
        public DeleteNodesResultCollection()
        {
        }

        public DeleteNodesResultCollection(System.Collections.Generic.IList<DeleteNodesResult> values)
            : base(values)
        {
        }
    }
}
