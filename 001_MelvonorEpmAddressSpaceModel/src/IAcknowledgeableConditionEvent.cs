/*
 * A condition event that can be acknowledged and confirmed; each action takes the event id and a
 * comment, and a two-state variable shows its state.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IAcknowledgeableConditionEvent : IConditionEvent
    {
        ITwoStateVariable AckedState { get; }

        ITwoStateVariable ConfirmedState { get; }

        void Acknowledge(byte[] eventId, LocalizedText comment);

        void Confirm(byte[] eventId, LocalizedText comment);
    }
}
