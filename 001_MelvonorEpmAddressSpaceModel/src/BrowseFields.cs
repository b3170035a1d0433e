/*
 * Bit flags choosing which fields a browse result carries; they combine with OR, so ReferenceType
 * | BrowseName is 0x9.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    [Flags]
    public enum BrowseFields
    {
        ReferenceType = 0x1,
        IsForward     = 0x2,
        NodeClass     = 0x4,
        BrowseName    = 0x8,
        DisplayName   = 0x10,
        TypeDefinition = 0x20
    }
}
