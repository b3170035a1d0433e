/*
 * Adds acknowledge and confirm state to a condition event. The constructor builds two two-state
 * variables with localized labels and wraps the acked one in a condition variable. Acknowledge and
 * Confirm only forward to protected virtual hooks that are empty here, so neither public call
 * changes Acked or Confirmed unless a subclass override does.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "AcknowledgeableConditionEvent")]
    public abstract class AcknowledgeableConditionEvent : ConditionEvent, IAcknowledgeableConditionEvent
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected AcknowledgeableConditionEvent(
            IEventNotifier notifier, 
            NodeIdentifier sourceNode, 
            ushort severity, 
            LocalizedText message) : base(notifier, sourceNode, severity, message)
        {
            // Both variables start with the value false; the two labels are looked up through
            // LocalizationService with the keys from LocalizationKey.
            m_acked = new TwoStateVariable(LocalizationService.Get(LocalizationKey.Acknowledged), LocalizationService.Get(LocalizationKey.Unacknowledged), false);
            m_confirmed = new TwoStateVariable(LocalizationService.Get(LocalizationKey.Confirmed), LocalizationService.Get(LocalizationKey.Unconfirmed), false);
            // Built from m_acked, so it must come after the line that creates that variable.
            m_ackedParameter = new ConditionVariable<TwoStateVariable>(m_acked);
        }

        [DataMember(Name = "Acked", Order = 0)]
        private readonly TwoStateVariable m_acked = null;

        [DataMember(Name = "AckedParameter", Order = 1)]
        private ConditionVariable<TwoStateVariable> m_ackedParameter = null;

        [DataMember(Name = "Confirmed", Order = 2)]
        private readonly TwoStateVariable m_confirmed = null;

        public ITwoStateVariable Acked
        {
            get { return m_acked; }
        }

        public IConditionVariable<TwoStateVariable> AckedParameter
        {
            get { return m_ackedParameter; }
        }

        public ITwoStateVariable Confirmed
        {
            get { return m_confirmed; }
        }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Acknowledge")]
        public void Acknowledge(byte[] eventId, LocalizedText comment)
        {
            OnAcknowledge(eventId, comment);
        }

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Reset")]
        public void Confirm(byte[] eventId, LocalizedText comment)
        {
            OnConfirm(eventId, comment);
        }

        /// <summary>
        /// Empty by default; a subclass that should record an acknowledgement has to set Acked
        /// itself here.
        /// </summary>
        protected virtual void OnAcknowledge(byte[] eventId, LocalizedText comment)
        {
        }

        /// <summary>
        /// Empty by default, so Confirm has no effect unless a subclass overrides this hook.
        /// </summary>
        protected virtual void OnConfirm(byte[] eventId, LocalizedText comment)
        {
        }
    }
}
