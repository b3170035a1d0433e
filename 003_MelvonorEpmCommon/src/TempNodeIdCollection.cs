using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A collection of TempNodeId objects.
    /// </summary>
    [Serializable]
    public class TempNodeIdCollection : Collection<TempNodeId>
    {
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public TempNodeIdCollection()
        {
        }

        /// <summary>
        /// Initializes the collection with the specified values.
        /// </summary>
        /// <param name="values">Load it with the initial elements.</param>
        public TempNodeIdCollection(IList<TempNodeId> values) : base(values)
        { }
    }
}
