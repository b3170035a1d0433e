/*
 * Integer property identifiers for a period event, numbered 21 through 25 without gaps.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class PeriodEvent
    {
        public const int Period = 21;

        public const int UseStartDateTime = 22;

        public const int StartDateTime = 23;

        public const int NextPeriod = 24;

        public const int PreviousPeriod = 25;
    }
}
