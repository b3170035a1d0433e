namespace Melvonor.Epm.Common
{
    /// <summary>
    /// SQL Server Archives Growth types.
    /// </summary>
    public enum GrowthType
    {
        /// <summary>
        /// No growth.
        /// </summary>
        None = 0,

        /// <summary>
        /// Percentual growth.
        /// </summary>
        [LocalizableKey("ArchiveGrowthTypePercent")]
        Percent,

        /// <summary>
        /// Absolute table extension growth.
        /// </summary>
        [LocalizableKey("ArchiveGrowthTypeAbsolute")]
        Absolute
    }
}
