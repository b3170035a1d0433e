namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// These numbers are local to this class and differ from the EventConfigurationProperties ids
    /// 414, 415 and 434.
    /// </summary>
    public static class EpmConditionEvent
    {
        /// Whether the event trigger is enabled.
        public const int IsEnabled = 1; // bool

        /// The event group.
        public const int Group = 2; // string

        /// Whether the event is to be recorded on Event Manager archives.
        public const int IsRecording = 3; // bool
    }
}
