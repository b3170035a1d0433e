/*
 * Which week of a month a monthly weekday schedule targets; None is zero.
 */
namespace Melvonor.Epm.Common
{
    public enum MonthWeekOrder
    {
        None = 0,

        First = 1,

        Second = 2,

        Third = 3,

        Fourth = 4,

        Last = 5
    }
}
