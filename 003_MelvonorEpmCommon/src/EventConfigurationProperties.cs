namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of BaseEventConfigurationType.
    /// </summary>
    public static class EventConfigurationProperties
    {
        /// <summary>
        /// Wether the event trigger is enabled.
        /// </summary>
        public const int IsEnabled = 414;

        /// <summary>
        /// The event group.
        /// </summary>
        public const int Group = 415;

        /// <summary>
        /// Whether the event is to be recorded on Event Manager archives.
        /// </summary>
        public const int IsRecording = 434;
    }
}
