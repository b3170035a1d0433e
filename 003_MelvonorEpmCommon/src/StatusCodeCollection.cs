using System.Collections.Generic;
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A collection of StatusCode objects.
    /// </summary>
    [CollectionDataContract]
    public class StatusCodeCollection : List<StatusCode>, ICloneable
    {
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public StatusCodeCollection() 
        { }

        /// <summary>
        /// Initializes the collection with the specified values.
        /// </summary>
        /// <param name="collection">Load it with the initial elements.</param>
        public StatusCodeCollection(IEnumerable<StatusCode> collection) : base(collection)
        { }

        /// <summary>
        /// Initializes the collection with the specified values.
        /// </summary>
        /// <param name="capacity">Initial capacity.</param>
        public StatusCodeCollection(int capacity) : base(capacity)
        { }

        #region ICloneable Members
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        /// <returns>Returns a clone of the collection.</returns>
        public object Clone()
        {
            // Copies the list of elements into a new collection, so adding to or removing from the
            // clone leaves the original unchanged; whether the StatusCode elements themselves are
            // copied depends on that type.
            return new StatusCodeCollection(this);
        }
        #endregion
    }
}
