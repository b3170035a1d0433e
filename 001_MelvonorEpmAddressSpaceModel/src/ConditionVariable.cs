/*
 * Observable variable that also keeps the source timestamp of its current DataValue. It refreshes
 * the timestamp on each accepted change before observers are notified.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "ConditionVariable")]
    public class ConditionVariable<T> : ObservableVariable<T>, IConditionVariable<T>
    {
        [DataMember(Name = "SourceTimestamp", Order = 0)]
        private DateTime m_sourceTimestamp;

        public ConditionVariable()
        {
        }

        public ConditionVariable(T value)
            : base(value)
        {
            // The base constructor stores the value without calling OnValueChanged, so the
            // timestamp is copied here; the parameterless constructor leaves it at default.
            SourceTimestamp = DataValue.SourceTimestamp;
        }

        public DateTime SourceTimestamp
        {
            get
            {
                return m_sourceTimestamp;
            }

            set
            {
                m_sourceTimestamp = value;
            }
        }

        protected override void OnValueChanged(DataValue oldValue, DataValue newValue)
        {
            // A null new value resets the timestamp to default. It is set before base
            // notification, so observers already see the new timestamp.
            SourceTimestamp = newValue == null ? default(DateTime) : newValue.SourceTimestamp;
            base.OnValueChanged(oldValue, newValue);
        }
    }
}
