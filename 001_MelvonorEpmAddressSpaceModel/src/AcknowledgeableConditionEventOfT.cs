/*
 * Adds acknowledge and confirm handling on top of the condition event base. Two two-state
 * variables record whether the event has been acknowledged and whether it has been confirmed.
 * Acknowledge and Confirm follow the same steps. First they compare the caller's event id byte by
 * byte with the event's own EventId. Next they reject a second call once the matching state is
 * already true. Then they set the state and run the derived-class hook. Last, they store the
 * comment in the Comment condition variable inherited from the base class.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// AcknowledgeableConditionEvent
    /// </summary>
    [DataContract(Name = "AcknowledgeableConditionEvent")]
    public abstract class AcknowledgeableConditionEvent<TNotifiedEvent> : ConditionEvent<TNotifiedEvent>, IAcknowledgeableConditionEvent where TNotifiedEvent : class, IAcknowledgeableConditionEvent
    {
        [DataMember(Name = "AckedState", Order = 0)]
        private TwoStateVariable m_ackedState;

        [DataMember(Name = "ConfirmedState", Order = 1)]
        private TwoStateVariable m_confirmedState;

        protected AcknowledgeableConditionEvent(IEventNotifier<TNotifiedEvent> notifier, NodeIdentifier sourceNode,  ushort severity, LocalizedText message) : base(notifier, sourceNode, severity, message)
        {
            m_ackedState = new TwoStateVariable(LocalizationService.Get(LocalizationKey.AckedState_Acknowledged),
                                                LocalizationService.Get(LocalizationKey.AckedState_Unacknowledged));

            m_confirmedState = new TwoStateVariable(LocalizationService.Get(LocalizationKey.ConfirmedState_Confirmed),
                                                      LocalizationService.Get(LocalizationKey.ConfirmedState_Unconfirmed));
        }

        #region IAcknowledgeableConditionEvent Members
        public ITwoStateVariable AckedState
        { 
            get
            {
                return m_ackedState;
            }
        }

        public ITwoStateVariable ConfirmedState
        { 
            get
            {
                return m_confirmedState;
            }
        }

        /// <summary>
        /// The state is set before OnAcknowledge runs, so an override already sees AckedState as
        /// true. If the hook throws, the state stays true but Comment is not updated.
        /// </summary>
        public void Acknowledge(byte[] eventId, LocalizedText comment)
        {
            ThrowIfInvalidEventId(eventId);

            if (AckedState.IdValue)
            {
                throw new BadServiceResultException(AddressSpaceModelStatusCodes.BadConditionBranchAlreadyAcked);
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
                throw new BadServiceResultException(AddressSpaceModelStatusCodes.BadConditionBranchAlreadyConfirmed);
            }

            ConfirmedState.IdValue = true;

            OnConfirm(eventId, comment);

            Comment.Value = comment;
        }
        #endregion

        /// <summary>
        /// Hook for derived classes, called after the acked state is set and before Comment is
        /// written; the default does nothing.
        /// </summary>
        protected virtual void OnAcknowledge(byte[] eventId, LocalizedText comment)
        {
        }

        protected virtual void OnConfirm(byte[] eventId, LocalizedText comment)
        {
        }

        #region Private Methods

        /// <summary>
        /// Throws BadEventIdUnknown when the lengths differ or when any byte differs. Checking the
        /// lengths first keeps the loop inside both arrays. For example, a stored 4-byte id and a
        /// supplied 3-byte id fail at the length check without any byte being read.
        /// </summary>
        private void ThrowIfInvalidEventId(byte[] eventId)
        {
            byte[] idEvent = EventId;

            if (idEvent.Length != eventId.Length)
            {
                throw new BadServiceResultException(AddressSpaceModelStatusCodes.BadEventIdUnknown);
            }

            for (int i = 0; i < idEvent.Length; i++)
            {
                if (idEvent[i] != eventId[i])
                {
                    throw new BadServiceResultException(AddressSpaceModelStatusCodes.BadEventIdUnknown);
                }
            }
        }
        #endregion
    }
}
