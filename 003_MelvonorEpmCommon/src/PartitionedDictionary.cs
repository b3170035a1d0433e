using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Melvonor.Epm.Common
{
    /* Gera o dicionário de dados particionado. 
     * por exemplo podemos particionar por Datasource ou Server. */
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    public class PartitionedDictionary<TPartitionKey, TKey, TValue>
    {
        /// <summary>
        /// Each key lives in exactly one inner dictionary, chosen by the partition function, so
        /// that function must return the same partition for the same key every time or lookups will
        /// miss entries.
        /// </summary>
        private Dictionary<TPartitionKey, Dictionary<TKey, TValue>> m_dictionary;

        //Campo que guarda a função que indica como particionar a chave.
        private readonly Func<TKey, TPartitionKey> m_partitionFunc;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="partitionFunction">
        /// Partition dictionary function
        /// </param>
        public PartitionedDictionary(Func<TKey, TPartitionKey> partitionFunction)
        {
            // The function is stored as given; a null function makes every keyed call below throw.
            m_partitionFunc = partitionFunction;
            Initialize();
        }

        private void Initialize()
        {
            m_dictionary = new Dictionary<TPartitionKey, Dictionary<TKey, TValue>>();
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TPartitionKey.
        /// </summary>
        public int Count
        {
            get
            {
                int i = 0;
                // The total is summed over all partitions on every read, so the cost grows with
                // the number of partitions.
                foreach (Dictionary<TKey, TValue> d in m_dictionary.Values)
                {
                    i += d.Count;
                }

                return i;
            }
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// </summary>
        /// <param name="key">A given key </param>
        /// <returns>TValue or null</returns>
        public TValue this[TKey key]
        {
            get
            {
                // The indexer throws KeyNotFoundException both when the partition is absent and
                // when the key is absent inside it; it never returns null or default.
                TPartitionKey pkey = m_partitionFunc(key);
                return m_dictionary[pkey][key];
            }

            set
            {
                AddOrUpdate(key, value);
            }
        }

        /// <summary>
        /// Adds the key and value only if the key is not present yet.
        /// </summary>
        /// <param name="key">A given key </param>
        /// <param name="value">A given value TValue </param>
        /// <returns>True if the value was added, false otherwise</returns>
        public bool TryAdd(TKey key, TValue value)
        {
            bool added = false;
            TPartitionKey pKey = m_partitionFunc(key);
            // A partition is created only together with its first entry, so no empty partition is
            // made here.
            if (m_dictionary.ContainsKey(pKey))
            {
                Dictionary<TKey, TValue> dic = m_dictionary[pKey];
                if (!dic.ContainsKey(key))
                {
                    dic.Add(key, value);
                    added = true;
                }
            }
            else
            {
                m_dictionary.Add(pKey, new Dictionary<TKey, TValue>(){ { key, value } });
                added = true;
            }

            return added;
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// </summary>
        /// <param name="key">A given key </param>
        /// <param name="value">A given value TValue </param>
        public void AddOrUpdate(TKey key, TValue value)
        {
            TPartitionKey pKey = m_partitionFunc(key);
            if (m_dictionary.ContainsKey(pKey))
            {
                // Existing keys in the partition are overwritten; unlike TryAdd, no duplicate
                // check is done.
                m_dictionary[pKey][key] = value;
            }
            else
            {
                m_dictionary.Add(pKey, new Dictionary<TKey, TValue>(){ { key, value } });
            }
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// </summary>
        /// <param name="key">A given key </param>
        /// <param name="value">A given value TValue </param>
        /// <returns>Result field as success or not from partition operation</returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            bool result = false;
            TPartitionKey pKey = m_partitionFunc(key);
            // The out value is default when the partition does not exist.
            value = default(TValue);
            if (m_dictionary.ContainsKey(pKey))
            {
                result = m_dictionary[pKey].TryGetValue(key, out value);
            }

            return result;
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// </summary>
        /// <param name="key">A given key </param>
        /// <returns>Result field as boolean success or not from partition operation</returns>
        public bool Remove(TKey key)
        {
            bool resultOk = false;
            TPartitionKey pKey = m_partitionFunc(key);
            if (m_dictionary.ContainsKey(pKey))
            {
                Dictionary<TKey, TValue> dic = m_dictionary[pKey];
                resultOk = dic.Remove(key);
                // An emptied partition is removed, so AllPartitionKey only lists partitions that
                // still hold entries.
                if (dic.Count <= 0)
                {
                    m_dictionary.Remove(pKey);
                }
            }

            return resultOk;
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// Drop All  Partitions of the dictionary.
        /// </summary>
        public void DropAllPartition()
        {
            // A new outer dictionary replaces the old one, dropping every partition at once.
            Initialize();
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// </summary>
        /// <param name="pKey">A given PartitionedKey </param>
        /// <returns>Result field as boolean success or not from partition operation</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "p")]
        public bool DropPartitionByPartitionKey(TPartitionKey pKey)
        {
            // Removes every entry in the partition; Count drops by that partition's size.
            return m_dictionary.Remove(pKey);
        }

        /// <summary>
        /// Partitioneds dictionary with a given value TKey
        /// </summary>
        /// <param name="key">A given key </param>
        /// <returns>Result field as boolean success or not from partition operation</returns>
        public bool DropPartitionWhichHasKey(TKey key)
        {
            // Drops the whole partition the key maps to, even when the key itself is not stored
            // there.
            TPartitionKey pKey = m_partitionFunc(key);
            return DropPartitionByPartitionKey(pKey);
        }

        /// <summary>
        /// Gets all of partition keys
        /// </summary>
        public IEnumerable<TPartitionKey> AllPartitionKey
        {
            get
            {
                // This is a live view of the keys; adding or removing a partition while
                // enumerating it throws.
                return m_dictionary.Keys;
            }
        }

        /// <summary>
        /// Check on dictionary if has the key informed
        /// </summary>
        /// <param name="key">Given key</param>
        /// <returns>Value on ContainsKey is informed</returns>
        public bool ContainsKey(TKey key)
        {
            TPartitionKey pKey = m_partitionFunc(key);
            // The partition is checked first so a missing partition gives false instead of an
            // exception.
            return m_dictionary.ContainsKey(pKey) && m_dictionary[pKey].ContainsKey(key);
        }
    }
}
