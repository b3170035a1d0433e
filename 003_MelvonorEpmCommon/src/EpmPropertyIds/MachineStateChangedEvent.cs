namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Event property ids for a machine state change.
    /// </summary>
    public static class MachineStateChangedEvent
    {
        /// The Id of the machine that raised the event.
        public const int NodeId = 1; // ExpandedNodeId

        /// The current state of the machine that triggered the event.
        public const int State = 2; // MachineState
    }
}
