/*
 * Ordered list of QueryPen entries; the IList constructor wraps the supplied list, and a null list
 * throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class QueryPenCollection : System.Collections.ObjectModel.Collection<QueryPen>
    {
        public QueryPenCollection()
        {
        }

        public QueryPenCollection(System.Collections.Generic.IList<QueryPen> values)
            : base(values)
        {
        }
    }
}
