namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of ScheduleEventConfigurationType.
    /// </summary>
    public static class ScheduleEventConfigurationProperties
    {
        #region Start Time

        /// <summary>
        /// <code>true</code>, if the schedule event should have a start time.
        /// </summary>
        public const int UseStartDateTime = 447;

        /// <summary>
        /// The start time of the schedule event.
        /// </summary>
        public const int StartDateTime = 448;

        #endregion

        #region Schedule Occurrence

        /// <summary>
        /// The schedule occurrence pattern.
        /// </summary>
        public const int OccurrenceType = 450;

        /// <summary>
        /// Number of days between occurrences, for daily patterns.
        /// </summary>
        public const int DailyCount = 451;

        /// <summary>
        /// Number of weeks between occurrences, for weekly patterns.
        /// </summary>
        public const int WeeklyCount = 452;

        /// <summary>
        /// Degenerated property. Must be removed in future versions.
        /// </summary>
        public const int Weekdays = 453;

        /// <summary>
        /// How the schedule will detect the monthly event occurrences.
        /// </summary>
        public const int MonthlyOccurrenceType = 454;

        /// <summary>
        /// The day number, for monthly DayNumber schedules.
        /// </summary>
        public const int MonthlyDay = 455;

        /// <summary>
        /// The number of months between two consecutive days, for monthly DayNumber schedules.
        /// </summary>
        public const int DayNumberMonthCount = 456;

        /// <summary>
        /// The desired pattern for monthly weekday schedules.
        /// </summary>
        public const int MonthlyWeekday = 457;

        /// <summary>
        /// The desired week on a month, for monthly weekday schedules.
        /// </summary>
        public const int WeekOrder = 458;

        /// <summary>
        /// The number of months between two consecutive weekdays, for monthly weekday schedules.
        /// </summary>
        public const int WeekdayMonthCount = 459;

        /// <summary>
        /// The time of an event occurrence.
        /// </summary>
        public const int TriggerTime = 460;

        #endregion
    }
}
