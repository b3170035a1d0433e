namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of SchedulerType.
    /// </summary>
    public static class SchedulerProperties
    {
        /// <summary>
        /// If the scheduler object is enabled.
        /// </summary>
        public const int IsEnabled = 298;

        /// <summary>
        /// The interval in which the event will be triggered.
        /// </summary>
        public const int Period = 299;

        /// <summary>
        /// Whether the trigger will consider the start time or not.
        /// </summary>
        public const int UseStartDateTime = 300;

        /// <summary>
        /// At what time to start the trigger.
        /// </summary>
        public const int StartDateTime = 301;
    }
}
