/*
 * Event that signals a refresh is required; construction is left entirely to SystemEvent.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public sealed class RefreshRequiredEvent : SystemEvent, IRefreshRequiredEvent
    {
        public RefreshRequiredEvent(NodeIdentifier sourceNode, ushort severity, string message)
            : base(sourceNode, severity, message)
        {
        }
    }
}
