/*
 * Integer property identifiers for a schedule's daily frequency, numbered 1 through 6 without
 * gaps.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class ScheduleDailyFrequency
    {
        public const int OccurrenceType = 1;

        public const int Time = 2;

        public const int FrequencyUnit = 3;

        public const int FrequencyCount = 4;

        public const int StartTime = 5;

        public const int EndTime = 6;
    }
}
