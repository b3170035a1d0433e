namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the range clamping behaviors.
    /// </summary>
    public enum RangeClampingType
    {
        /// <summary>
        /// No adjustments are made if the new values violates the range.
        /// </summary>
        None = 0,

        /// <summary>
        /// If the value is outside the range, it is discarded.
        /// </summary>
        Discard = 1,

        /// <summary>
        /// If the value is outside the range, it is put inside the range.
        /// </summary>
        ClampToRange = 2
    }
}
