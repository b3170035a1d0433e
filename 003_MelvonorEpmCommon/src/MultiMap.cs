using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Utility, Multimap that hold multiple values per key.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multi")]
    public class MultiMap<TKey, TValue>
    {
        /// <summary>
        /// Invariant: no key maps to an empty set. Add always adds a value, and RemoveValue drops a
        /// key once its set is empty. A null key throws ArgumentNullException from the Dictionary.
        /// </summary>
        private Dictionary<TKey, HashSet<TValue>> m_dictionary = new Dictionary<TKey, HashSet<TValue>>();


        /// <summary>
        /// Creates an instance of <code>MultiMap&lt;TKey, TValue&gt;</code>.
        /// </summary>
        public MultiMap()
        {
        }


        /// <summary>
        /// Adds <paramref name="value"/> to <paramref name="key"/>.
        /// Multiple values on same key are allowed, but no duplicate entries are permitted.
        /// In other word, it means the pair [<paramref name="key"/>, <paramref name="value"/>] 
        /// will be unique in this MultiMap.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void Add(TKey key, TValue value)
        {
            HashSet<TValue> currentValues = null;
            if (!m_dictionary.TryGetValue(key, out currentValues))
            {
                currentValues = new HashSet<TValue>();
                m_dictionary.Add(key, currentValues);
            }
            // HashSet ignores a value already present, so a repeated pair changes nothing.
            currentValues.Add(value);
        }

        /// <summary>
        /// Retrieves all values for the given <paramref name="key"/>.
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>An <code>IEnumerable</code> of all values for that key, empty <code>IEnumerable</code> if key not found.</returns>
        public IEnumerable<TValue> GetValues(TKey key)
        {
            HashSet<TValue> currentValues = null;

            if (!m_dictionary.TryGetValue(key, out currentValues))
            {
                return Enumerable.Empty<TValue>();
            }
            // This returns the internal set, not a copy. It reflects later changes, and changing
            // this key's values while enumerating it throws.
            return currentValues;
        }


        /// <summary>
        /// Retrieves an <code>IEnermerable</code>, where each pair corresponds
        /// to a combination of key - value entry.
        /// </summary>
        /// <returns><code>IEnumerable</code> of key - value pairs.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public IEnumerable<KeyValuePair<TKey, TValue>> GetKeyPairs()
        {
            // A snapshot list is built, so callers may modify the map while iterating the result.
            // The order of pairs follows dictionary and set enumeration and is not guaranteed.
            var returnValue = new List<KeyValuePair<TKey, TValue>>();
            foreach (var pair in m_dictionary)
            {
                foreach (var value in pair.Value)
                {
                    returnValue.Add(new KeyValuePair<TKey, TValue>(pair.Key, value));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Removes the key and all its values from the MultiMap.
        /// </summary>
        /// <param name="key">Key.</param>
        public void Remove(TKey key)
        {
            // A missing key is a no-op.
            m_dictionary.Remove(key);
        }

        /// <summary>
        /// Removes just the given value from the the key. Other values belonging to
        /// the same key remains.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void RemoveValue(TKey key, TValue value)
        {
            HashSet<TValue> currentValues = null;
            if (m_dictionary.TryGetValue(key, out currentValues))
            {
                // Only a successful removal can empty the set, which is why the emptiness check
                // sits inside.
                if (currentValues.Remove(value))
                {
                    // Empty keys are removed
                    if (currentValues.Count < 1)
                    {
                        m_dictionary.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the MultiMap.
        /// </summary>
        public void Clear()
        {
            m_dictionary.Clear();
        }

        /// <summary>
        /// Gets the number of unique keys.
        /// </summary>
        public int KeyCount
        {
            get { return m_dictionary.Count; }
        }

        /// <summary>
        /// Gets the total number of values stored in this MultiMap
        /// by each key.
        /// </summary>
        /// <remarks>
        /// Since MultiMaps are usually "List Designers",
        /// An insertion of a value already present will be not allowed.
        /// </remarks>
        public int ValuesCount
        {
            // The count is recomputed on each call by walking every key. With {a:[1,2], b:[3]} it
            // is 3, while KeyCount is 2.
            get { return m_dictionary.Sum(x => x.Value.Count); }
        }
    }
}
