/*
 * Ordered list of AddNodesItem requests; the IList constructor wraps the given list rather than
 * copying it, and a null list throws.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class AddNodesItemCollection : System.Collections.ObjectModel.Collection<AddNodesItem>
    {
        public AddNodesItemCollection()
        {
        }

        public AddNodesItemCollection(System.Collections.Generic.IList<AddNodesItem> values)
            : base(values)
        {
        }
    }
}
