namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Ids 1 and 5 are not used here. The Previous and Current values are paired from 21 to 26.
    /// </summary>
    public static class NotificationEvent
    {
        /// Notification title.
        public const int Title = 2; // LocalizedText

        /// Represents the importance level of the notification.
        public const int Importance = 3; // Severity (unsigned 16 bits)

        /// Timeout between each notification, in milliseconds.
        public const int MinimumInterval = 4; // UInt32

        /// The source id of the monitored event.
        public const int SourceId = 6; // ExpandedNodeId

        /// Previous value found within the monitored event.
        public const int PreviousValue = 21; // Variant boxed DataValue

        /// Current value found within the monitored event.
        public const int CurrentValue = 22; // Variant, boxed DataValue

        /// Previous source timestamp found within the monitored event.
        public const int PreviousSourceTimestamp = 23; // DateTime

        /// Current source timestamp found within the monitored event.
        public const int CurrentSourceTimestamp = 24; // DateTime

        /// Previous status code found within the monitored event.
        public const int PreviousQuality = 25; // StatusCode

        /// Current status code found within the monitored event.
        public const int CurrentQuality = 26; // StatusCode
    }
}
