namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the current connection status of a given machine.
    /// </summary>
    public enum MachineState
    {
        /// <summary>
        /// The referenced machine is disconnected.
        /// </summary>
        Disconnected,

        /// <summary>
        /// The referenced machine is connected.
        /// </summary>
        Connected,
    }
}
