/*
 * Ordered list of EpmNode objects; the IList constructor wraps the supplied list rather than
 * copying it.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class EpmNodeCollection : System.Collections.ObjectModel.Collection<EpmNode>
    {
        public EpmNodeCollection()
        {
        }

        public EpmNodeCollection(System.Collections.Generic.IList<EpmNode> values)
            : base(values)
        {
        }
    }
}
