namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Values are implicit: All is 0 and is the default, so an unset filter matches every signal.
    /// </summary>
    public enum DomainFilter
    {
        /// <summary>
        /// Matches both continuous and discrete signals.
        /// </summary>
        All,
        /// <summary>
        /// Matches only continuous analog signals.
        /// </summary>
        Continuous,
        /// <summary>
        /// Matches only discrete digital  signals.
        /// </summary>
        Discrete
    }
}
