namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of FilteredEventConfigurationType.
    /// </summary>
    public static class FilteredEventConfigurationProperties
    {
        /// <summary>
        /// The ContentFilter for the monitored events.
        /// </summary>
        public const int EventFilter = 418;

        /// <summary>
        /// The Severity property must not be confused with the AlarmCondition's severity.
        /// </summary>
        public const int Severity = 440;

        /// <summary>
        /// List of event sources for which the event will be triggered.
        /// </summary>
        public const int Sources = 429;

        /// <summary>
        /// Flag determining whether the event will be triggered even when no value is
        /// retrieved by the EventFilter
        /// </summary>
        public const int AlwaysTrigger = 462;
    }
}
