/*
 * Integer property identifiers for a schedule event, numbered 21 through 35 without gaps.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class ScheduleEvent
    {
        /// <summary>
        /// Numbering starts at 21, as in PeriodEvent, but names the two classes share take
        /// different values: UseStartDateTime is 21 here and 22 in PeriodEvent, so constants from
        /// one class cannot stand in for the other.
        /// </summary>
        public const int UseStartDateTime = 21;

        public const int StartDateTime = 22;

        public const int NextPeriod = 23;

        public const int PreviousPeriod = 24;

        public const int OccurrenceType = 25;

        public const int DailyCount = 26;

        public const int WeeklyCount = 27;

        public const int Weekdays = 28;

        public const int MonthlyOccurrenceType = 29;

        public const int MonthlyDay = 30;

        public const int DayNumberMonthCount = 31;

        public const int WeekOrder = 32;

        public const int MonthlyWeekday = 33;

        public const int WeekdayMonthCount = 34;

        public const int TriggerTime = 35;
    }
}
