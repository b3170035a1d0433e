namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class Notification
    {
        /// Contains a NotificationState value. Example: if this is true, the notification is in the Running state.
        public const int State = 1; // integer

        /// See NotificationProperties.
        public const int Title = 2; // localized text. Message notification title.
        /// <summary>
        /// Property ids 2 to 7 mirror the values in NotificationProperties under local numbers.
        /// </summary>
        public const int Message = 3; // localized text. Message notification body.
        /// <summary>
        /// Holds a NotificationImportance value; the higher the number, the lower the importance.
        /// </summary>
        public const int Importance = 4; // unsigned integer. Notification message severity.
        /// <summary>
        /// Minimum interval between repeated notifications.
        /// </summary>
        public const int MinimumInterval = 5; // unsigned integer. Minimum interval before next repeated notification.
        /// <summary>
        /// Monitored event sources.
        /// </summary>
        public const int Sources = 6; // ExpandedNodeId[], for now non existent. Monitored event origin.
        /// <summary>
        /// Whether the notification is enabled.
        /// </summary>
        public const int IsEnabled = 7; // bool Notification has been enabled or disabled.

        /// <summary>
        /// Event manager's notifications filter.
        /// </summary>
        public const int EventFilter = 51; // string

        /// <summary>
        /// Event manager's notifications aggregate filter.
        /// </summary>
        public const int AggregateFilter = 52; // string

        /// <summary>
        /// Whether or not the notification is monitoring conditions.
        /// </summary>
        public const int MonitoredEventType = 101; // bool
    }
}
