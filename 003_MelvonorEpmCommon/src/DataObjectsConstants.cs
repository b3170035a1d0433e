namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Contains the constants used for interacting with the data objects of the EPM Server Address Space
    /// </summary>
    public static class DataObjectsConstants
    {
        /// <summary>
        /// The ID of the BuildIn Property "Active" of Schedulers and DailyFrequencies
        /// </summary>
        public const int ActiveProperty = 431;
    }
}
