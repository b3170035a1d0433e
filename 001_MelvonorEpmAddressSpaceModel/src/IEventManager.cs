namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Tells which nodes take part in the event subsystem; given by the library's caller.
    /// </summary>
    public interface IEventManager
    {
        /// <summary>
        /// True when the node is an event notifier.
        /// </summary>
        bool IsNotifier(NodeIdentifier nodeId);

        /// <summary>
        /// True when the node is an event source.
        /// </summary>
        bool IsEventSource(NodeIdentifier nodeId);
    }
}
