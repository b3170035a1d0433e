/*
 * Ordered list of DeleteNodesItem requests; building it from an IList wraps that list instead of
 * copying it, and a null list throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class DeleteNodesItemCollection : System.Collections.ObjectModel.Collection<DeleteNodesItem>
    {
        public DeleteNodesItemCollection ()
        {
        }

        public DeleteNodesItemCollection(System.Collections.Generic.IList<DeleteNodesItem> values)
            : base(values)
        {
        }
    }
}
