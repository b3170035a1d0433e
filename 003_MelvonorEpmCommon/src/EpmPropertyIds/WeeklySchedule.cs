/*
 * Integer property identifiers for a weekly schedule: Count is 1, and the seven days follow from
 * Sunday (2) to Saturday (8).
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class WeeklySchedule
    {
        public const int Count = 1;

        public const int Sunday = 2;

        public const int Monday = 3;

        public const int Tuesday = 4;

        public const int Wednesday = 5;

        public const int Thursday = 6;

        public const int Friday = 7;

        public const int Saturday = 8;
    }
}
