using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A collection of ReferenceNode objects.
    /// </summary>
    [Serializable]
    public class EpmReferenceCollection : Collection<EpmReference>
    {
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public EpmReferenceCollection()
        {
        }

        /// <summary>
        /// Initializes the collection with the specified values.
        /// </summary>
        /// <param name="values">Load it with the initial elements.</param>
        public EpmReferenceCollection(IList<EpmReference> values) : base(values)
        {
        }
    }
}
