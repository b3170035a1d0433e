/*
 * Enumerates aggregate kinds with explicit integer values; the values are not contiguous, since 4
 * and 6 are skipped.
 */
namespace Melvonor.Epm.Deprecated
{
    public enum AggregateTypeDeprecated
    {
        /// <summary>
        /// Unspecified is 0, the value a default-initialized variable of this enum holds.
        /// </summary>
        Unspecified = 0,
        Trend = 1,
        Interpolative = 2,
        Average = 3,
        Total = 5,
        Count = 7,
        Minimum = 8,
        Maximum = 9,
        MinimumActualTime = 10,
        MaximumActualTime = 11,
        Range = 12,
        Delta = 13,
        TimeAverage = 14,
        TotalizeAverage = 15,
        AnnotationCount = 16,
        DurationINState0 = 17,
        DurationINState1 = 18,
        NumberOfTransitions = 19,
        Start = 20,
        End = 21,
        DurationGood = 22,
        DurationBad = 23,
        PercentGood = 24,
        PercentBad = 25,
        WorstQuality = 26,
        PercentINState0 = 27,
        PercentINState1 = 28,
    }
}
