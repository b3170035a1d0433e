namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Provides the identification for the epm monthly schedule extended properties.
    /// </summary>
    public static class MonthlySchedule
    {
        #region Generic Monthly schedule properties

        /// Specifies the repetition rate, in months, of the monthly event.
        public const int Count = 1; // UInt32

        /// Defines how the occurrences of the monthly event should be calculated.
        /// See #MonthlyOccurrenceType.
        public const int OccurrenceType = 2; // UInt32

        #endregion

        #region DayNumber Monthly schedule properties

        /// The day of the month in which the event should be triggered.
        public const int Day = 3; // Uint32

        #endregion

        #region Weekday Monthly schedule properties

        /// Determines which combination of day name and day order should be considered as a trigger day.
        public const int Weekday = 4; // uint32

        /// Determines in which of the four possible weeks of a month the event should occur.
        public const int WeekOrder = 5; // uint32

        #endregion
    }
}
