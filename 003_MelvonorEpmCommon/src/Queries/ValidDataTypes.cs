/*
 * Bit flags for data types, so values can be combined: Numeric | Boolean gives 3.
 */
using System;

namespace Melvonor.Epm.Common.Queries
{
    [Flags]
    public enum ValidDataTypes
    {
        Numeric = 1,

        Boolean = 2,

        AnyType = 4,
    }
}
