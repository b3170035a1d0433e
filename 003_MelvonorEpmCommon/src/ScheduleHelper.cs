/*
 * Defines the units and occurrence kinds used for a daily frequency, each starting at None, which
 * is 0.
 */
namespace Melvonor.Epm.Common
{
    public enum DailyFrequencyUnit
    {
        None,
        Minute,
        Hour
    }

    public enum DailyOccurrenceType
    {
        None,
        Once,
        Multiple
    }
}
