/*
 * Splits a sequence lazily into consecutive lists of blockSize items, with the last list holding
 * any remainder.
 */
namespace Melvonor.Epm.Common
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    public static class BlockHelper
    {
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public static IEnumerable<IList<T>> GetBlocks<T>( this IEnumerable<T> items, int blockSize )
        {
            var block = new List<T>( blockSize );
            foreach ( T item in items )
            {
                block.Add( item );
                if ( block.Count >= blockSize )
                {
                    yield return block;
                    // A fresh list after each yield lets callers keep earlier blocks unchanged;
                    // for 7 items and blockSize 3 the blocks hold 3, 3 and 1 items.
                    block = new List<T>( blockSize );
                }
            }
            if ( block.Count > 0 )
            {
                yield return block;
            }
        }
    }
}
