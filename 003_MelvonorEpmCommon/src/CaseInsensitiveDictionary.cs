/*
 * Dictionary keyed by strings compared ordinally ignoring case, so "Name" and "NAME" find one
 * entry.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    public class CaseInsensitiveDictionary<TValue> : Dictionary<string, TValue>
    {
        public CaseInsensitiveDictionary()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>
        /// Source keys differing only by case collide and throw.
        /// </summary>
        public CaseInsensitiveDictionary(IDictionary<string, TValue> dictionary)
            : base(dictionary, StringComparer.OrdinalIgnoreCase)
        {
        }
                
    }
}
