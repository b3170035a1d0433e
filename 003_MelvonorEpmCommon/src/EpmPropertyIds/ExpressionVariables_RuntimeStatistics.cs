using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// The underscore in the class name is intended, which is why the naming warning is suppressed.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public static class ExpressionVariables_RuntimeStatistics
    {
        /// The total memory used by the ClearScript. Value is in bytes.
        public const int CurrentAllocatedMemory = 1; // UInt64

        /// The peak amount of memory used by the ClearScript. Value is in bytes.
        public const int TotalAllocatedMemory = 2; // UInt64

        /// The total amount of cpu time spent by the ClearScript engine. Value is in milliseconds.
        public const int TotalProcessorTimeMs = 3; // UInt64

        /// The total number of exceptions raised by ClearScript.
        public const int TotalErrors = 4; // UInt64
    }
}
