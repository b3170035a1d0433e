/*
 * Flags with one bit per node attribute, so a set of present attributes combines with bitwise OR
 * and each attribute is tested with AND; None means no attribute is present.
 */
using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Records which attributes of an IEpmNode are present, one bit per attribute.
    /// </summary>
    [Flags]
    public enum NodeAttributesMask
    {
        None = 0,
        AccessLevel = 1 << 0,
        ArrayDimensions = 1 << 1,
        BrowseName = 1 << 2,
        ContainsNoLoops = 1 << 3,
        DataType = 1 << 4,
        Description = 1 << 5,
        /// <summary>
        /// Example: BrowseName | DisplayName gives 4 | 64 = 68.
        /// </summary>
        DisplayName = 1 << 6,
        EventNotifier = 1 << 7,
        Executable = 1 << 8,
        Historizing = 1 << 9,
        InverseName = 1 << 10,
        IsAbstract = 1 << 11,
        MinimumSamplingInterval = 1 << 12,
        NodeClass = 1 << 13,
        NodeId = 1 << 14,
        Symmetric = 1 << 15,
        UserAccessLevel = 1 << 16,
        UserExecutable = 1 << 17,
        UserWriteMask = 1 << 18,
        Value = 1 << 19,
        ValueRank = 1 << 20,
        /// <summary>
        /// The highest bit is 21, so every combination fits in the enum's int type.
        /// </summary>
        WriteMask = 1 << 21
    }
}
