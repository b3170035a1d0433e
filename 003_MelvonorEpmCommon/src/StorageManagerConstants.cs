namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Set of property ids and property types used by Storage Manager.
    /// </summary>
    public static class StorageManagerConstants
    {
        /// <summary>
        /// Id of the Storage Manager.
        /// </summary>
        public const int StorageManagerCollector = 182;

        /// <summary>
        /// Property id of the hide milliseconds flag.
        /// </summary>
        public const int StoreMillisecondsProperty = 268;
    }
}
