/*
 * Lists the units a deadband can be given in; DBNone is 0, and the three localizable units take 1,
 * 2 and 3.
 */
namespace Melvonor.Epm.Common
{

    /// <summary>
    /// Deadband unit values
    /// </summary>
    public enum DeadbandUnit
    {
        DBNone = 0,
        [LocalizableKey("absoluteDeadbandUnit")]
        DBAbsolute,
        [LocalizableKey("percentOfRangeDeadbandUnit")]
        DBPercentOfRange,
        [LocalizableKey("percentOfValueDeadbandUnit")]
        DBPercentOfValue
    }
}
