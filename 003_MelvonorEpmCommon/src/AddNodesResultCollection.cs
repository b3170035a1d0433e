/*
 * Ordered list of AddNodesResult values; the IList constructor wraps the supplied list, so later
 * changes to that list show through.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class AddNodesResultCollection : System.Collections.ObjectModel.Collection<AddNodesResult>
    {
        public AddNodesResultCollection()
        {
        }

        public AddNodesResultCollection(System.Collections.Generic.IList<AddNodesResult> values)
            : base(values)
        {
        }
    }
}
