namespace Melvonor.Epm.Common
{
    using System;

    /// <summary>
    /// Internal flags for use when reading/writing data value timecache entries on disk.
    /// </summary>
    [Flags]
    internal enum DataValueFlags : byte
    {
        /// <summary>
        /// Byte-backed flags stored on disk; existing bit values must not change or entries already
        /// written will be misread.
        /// </summary>
        IsFirst = 0x01,
        IsOutOfOrder = 0x02,
        IsArtificial = 0x04,
        IsDeleted = 0x08
    }
}
