/*
 * Integer property identifiers for a scheduler, numbered 1 through 8.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class Scheduler
    {
        public const int Name = 1;

        public const int Description = 2;

        public const int IsEnabled = 3;

        public const int Period = 4;

        public const int UseStartDateTime = 5;

        public const int StartDateTime = 6;

        /// <summary>
        /// PreviousPeriod comes before NextPeriod here (7, then 8), the reverse of their order in
        /// PeriodEvent and ScheduleEvent.
        /// </summary>
        public const int PreviousPeriod = 7;

        public const int NextPeriod = 8;
    }
}
