namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Flags that describe the role of a node in the event subsystem.
    /// </summary>
    public static class EventNotifiers
    {
        /// <summary>
        /// None = 0.
        /// </summary>
        public const byte None = 0;

        /// <summary>
        /// SubscribeToEvents = 1.
        /// </summary>
        public const byte SubscribeToEvents = 1;

        /// <summary>
        /// HistoryRead = 4.
        /// </summary>
        public const byte HistoryRead = 4;

        /// <summary>
        /// HistoryWrite = 8.
        /// </summary>
        public const byte HistoryWrite = 8;
    }
}
