/*
 * Enumerates period units from Second (1) to Month (5), with None as 0.
 */
namespace Melvonor.Epm.Deprecated
{
    public enum PeriodTypeDeprecated
    {
        None = 0,
        Second = 1,
        Minute = 2,
        Hour = 3,
        Day = 4,
        Month = 5,
    }
}
