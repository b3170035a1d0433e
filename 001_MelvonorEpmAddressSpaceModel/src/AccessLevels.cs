/*
 * Byte-sized bit flags for access rights that combine with bitwise OR: CurrentRead | HistoryRead
 * is 0x05, and None means no bits are set.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.AddressSpaceModel
{
    [Flags]
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    public enum AccessLevels : byte
    {
        None          = 0x00,
        CurrentRead   = 0x01,
        CurrentWrite  = 0x02,
        HistoryRead   = 0x04,
        HistoryWrite  = 0x08,
        SemanticChange = 0x10
    }
}
