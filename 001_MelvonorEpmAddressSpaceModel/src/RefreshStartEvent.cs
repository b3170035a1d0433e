/*
 * Event that marks the start of a refresh; construction is left entirely to SystemEvent.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public sealed class RefreshStartEvent : SystemEvent, IRefreshStartEvent
    {
        public RefreshStartEvent(NodeIdentifier sourceNode, ushort severity, string message)
            : base(sourceNode, severity, message)
        {
        }
    }
}
