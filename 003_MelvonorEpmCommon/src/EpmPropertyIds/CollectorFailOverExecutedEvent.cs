namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Event property ids for a collector failover.
    /// </summary>
    public static class CollectorFailOverExecutedEvent
    {
        /// <summary>
        /// Name of the collector that failed over.
        /// </summary>
        public const int CollectorName = 1; // string

        /// <summary>
        /// Id of the collector that failed over.
        /// </summary>
        public const int CollectorId = 2; // ExpandedNodeId

        /// The former machine that hosted the collector.
        public const int OldMachineId = 3; // ExpandedNodeId

        /// The new machine that hosts the collector.
        public const int NewMachineId = 4; // ExpandedNodeId
    }
}
