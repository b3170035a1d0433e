/*
 * Repetition pattern of a schedule, either daily, weekly or monthly, numbered from zero.
 */
namespace Melvonor.Epm.Common
{
    public enum OccurrenceType
    {
        Daily = 0,

        Weekly = 1,

        Monthly = 2
    }
}
