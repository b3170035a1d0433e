namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Possible <see cref="CollectorType.TriggerMode">trigger modes</see> for Collectors.
    /// </summary>
    public enum TriggerMode
    {
        /// <summary>
        /// No trigger is set.
        /// </summary>
        [LocalizableKey("triggerModeNone")]
        None = 0,

        /// <summary>
        /// Collector will be triggered any time any register it collects
        /// changes its value.
        /// </summary>
        [LocalizableKey("triggerModeValueChange")]
        ValueChange = 1,

        /// <summary>
        /// Collector will be triggered when it receives a notification from
        /// an event source.
        /// </summary>
        [LocalizableKey("triggerModeEvent")]
        Event = 2
    }
}
