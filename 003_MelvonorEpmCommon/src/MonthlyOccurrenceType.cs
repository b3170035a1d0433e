/*
 * Chooses whether a monthly schedule fires on a day number or on a weekday pattern.
 */
namespace Melvonor.Epm.Common
{
    public enum MonthlyOccurrenceType
    {
        None = 0,

        DayNumber = 1,

        Weekday = 2
    }
}
