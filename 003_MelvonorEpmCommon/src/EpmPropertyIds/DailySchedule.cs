namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Provides the identification for the epm daily schedule extended properties.
    /// </summary>
    public static class DailySchedule
    {
        /// The number of days between each execution of the daily schedule.
        /// Value should be zero for all days, or one for every day.
        public const int Count = 1;
    }
}
