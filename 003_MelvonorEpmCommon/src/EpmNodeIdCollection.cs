using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A collection of NodeId objects.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public class EpmNodeIdCollection : Collection<EpmNodeId>
    {
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public EpmNodeIdCollection()
        { }

        /// <summary>
        /// Initializes the collection with the specified values.
        /// </summary>
        /// <param name="values">Load it with the initial elements. </param>
        public EpmNodeIdCollection(IList<EpmNodeId> values) : base(values)
        { }
    }
}
