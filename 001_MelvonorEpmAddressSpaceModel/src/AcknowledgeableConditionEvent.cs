/*
 * Models a condition event that can be acknowledged and confirmed, once each, with both states
 * kept as two-state variables that start false. Acknowledge and Confirm follow the same path. They
 * compare the caller's event id byte by byte with EventId and reject a repeat call with a
 * service-result status. They then set the state, call a virtual hook for subclasses and store the
 * comment. Because the state is set before the hook runs, an override sees the new state. A hook
 * that throws leaves the state set but Comment unchanged.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "AcknowledgeableConditionEvent")]
    public abstract class AcknowledgeableConditionEvent : ConditionEvent, IAcknowledgeableConditionEvent
    {
        [DataMember(Name = "AckedState", Order = 0)]
        private TwoStateVariable m_ackedState;

        [DataMember(Name = "ConfirmedState", Order = 1)]
        private TwoStateVariable m_confirmedState;

        protected AcknowledgeableConditionEvent(IEventNotifier<IConditionEvent> notifier, NodeIdentifier sourceNode,
            ushort severity, LocalizedText message)
            : base(notifier, sourceNode, severity, message)
        {
            // Passing false runs TwoStateVariable's id change once, so each state's displayed
            // Value starts as its false text: Unacknowledged or Unconfirmed.
            m_ackedState =
                new TwoStateVariable(LocalizationService.Get(LocalizationKey.Acknowledged),
                    LocalizationService.Get(LocalizationKey.Unacknowledged), false);
            m_confirmedState =
                new TwoStateVariable(LocalizationService.Get(LocalizationKey.Confirmed),
                    LocalizationService.Get(LocalizationKey.Unconfirmed), false);
        }

        public ITwoStateVariable AckedState
        {
            get { return m_ackedState; }
        }

        public ITwoStateVariable ConfirmedState
        {
            get { return m_confirmedState; }
        }

        public void Acknowledge(byte[] eventId, LocalizedText comment)
        {
            ThrowIfInvalidEventId(eventId);

            // A second Acknowledge on the same event fails here, so the hook and the comment
            // update run at most once per event.
            if( AckedState.IdValue )
            {
                throw new BadServiceResultException( Status.BadConditionBranchAlreadyAcked );
            }

            AckedState.IdValue = true;
            OnAcknowledge(eventId, comment);
            Comment.Value = comment;
        }

        public void Confirm(byte[] eventId, LocalizedText comment)
        {
            ThrowIfInvalidEventId(eventId);

            if (ConfirmedState.IdValue)
            {
                throw new BadServiceResultException(Status.BadConditionBranchAlreadyConfirmed);
            }

            ConfirmedState.IdValue = true;
            OnConfirm(eventId, comment);
            Comment.Value = comment;
        }

        protected virtual void OnAcknowledge(byte[] eventId, LocalizedText comment)
        {
        }

        protected virtual void OnConfirm(byte[] eventId, LocalizedText comment)
        {
        }

        /// <summary>
        /// An id of a different length fails before any byte is read. For example, a 15-byte id
        /// against the 16-byte GUID id fails here; an equal-length id fails at its first differing
        /// byte.
        /// </summary>
        private void ThrowIfInvalidEventId(byte[] eventId)
        {
            byte[] currentId = EventId;

            if (currentId.Length != eventId.Length)
            {
                throw new BadServiceResultException(Status.BadEventIdUnknown);
            }

            for (int i = 0; i < currentId.Length; i++)
            {
                if (currentId[i] != eventId[i])
                {
                    throw new BadServiceResultException(Status.BadEventIdUnknown);
                }
            }
        }
    }
}
