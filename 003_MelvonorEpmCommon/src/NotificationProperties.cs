namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of NotificationTypes.
    /// </summary>
    public static class NotificationProperties
    {
        /// <summary>
        /// True if the notification is enabled.
        /// </summary>
        public const int IsEnabled = 344;

        /// <summary>
        /// The title of the notification
        /// </summary>
        public const int Title = 345;

        /// <summary>
        /// The message template. Associates a message per notification event.
        /// </summary>
        public const int Message = 334;

        /// <summary>
        /// Determines the relevance of the notification.
        /// </summary>
        public const int Importance = 335;

        /// <summary>
        /// If set, indicates which sources should be monitored.
        /// </summary>
        public const int SourceIds = 346;

        /// <summary>
        /// Time to wait before each notification.
        /// </summary>
        public const int MinimumInterval = 378;

        /// <summary>
        /// The serialized event filter.
        /// </summary>
        public const int EventFilter = 336;

        /// <summary>
        /// The serialized aggregate filter.
        /// </summary>
        public const int AggregateFilter = 333;

        /// <summary>
        /// Used to indicate if the notification monitors events or conditions.
        /// </summary>
        /// <remarks>
        /// When this property value is true, the notification manager considers its monitored event
        /// to be an AlarmConditionType. Otherwise, an BaseEventType.
        /// </remarks>
        public const int MonitoredEventType = 371;
    }
}
