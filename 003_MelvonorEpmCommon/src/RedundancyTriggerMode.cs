namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the possible redundancy triggering modes for a redundant machine.
    /// </summary>
    public enum RedundancyTriggerMode
    {
        /// <summary>
        /// The trigger mode is invalid.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The redundant machine will have to be manually triggered.
        /// </summary>
        ManualSwitch = 1,

        /// <summary>
        /// The state of the primary and secondary machines are used to trigger the redundancy.
        /// </summary>
        InterfaceServerState = 2,

        /// <summary>
        /// The values of a given watchdog tag will trigger the redundancy.
        /// </summary>
        WatchdogTag = 3
    }
}
