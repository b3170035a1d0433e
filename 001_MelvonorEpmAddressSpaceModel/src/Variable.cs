/*
 * Holds a single DataValue and exposes it raw or as a typed T. The constructors store their value
 * directly, without running OnValueChanged. Both setters go through ChangeValue, which drops a
 * value that DataValue.EqualsByQualityTimestampAndValue reports as equal. Otherwise ChangeValue
 * stores the new value and then calls the virtual hook that observable subclasses use to notify.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "Variable")]
    [KnownType(typeof(LocalizedText))]
    [KnownType(typeof(Status))]
    [KnownType(typeof(QualifiedName))]
    [KnownType(typeof(NodeIdentifier))]
    public class Variable<T> : IVariable<T>
    {
        [DataMember(Name = "Value", Order = 0)]
        private DataValue m_value;

        public Variable(DataValue value)
        {
            m_value = value;
        }

        public Variable(T value)
        {
            m_value = new DataValue(value);
        }

        public Variable(T value, Status status, DateTime sourceTimestamp, DateTime serverTimestamp)
        {
            m_value = new DataValue(value, status, sourceTimestamp, serverTimestamp);
        }

        public Variable()
        {
        }

        public DataValue DataValue
        {
            get
            {
                return m_value;
            }

            set
            {
                ChangeValue(value);
            }
        }

        public T Value
        {
            get
            {
                // A missing DataValue or a null inner value gives default(T), such as 0 for int; a
                // stored value of another type makes the cast throw.
                if (m_value == null || m_value.Value == null)
                {
                    return default(T);
                }

                return (T)m_value.Value;
            }

            set
            {
                // Wraps the raw value in a new DataValue, so status and timestamps come from that
                // constructor rather than from the old value.
                ChangeValue(new DataValue(value));
            }
        }

        protected virtual void OnValueChanged(DataValue oldValue, DataValue newValue)
        {
        }

        private void ChangeValue(DataValue newValue)
        {
            DataValue oldValue = m_value;

            if (DataValue.EqualsByQualityTimestampAndValue(oldValue, newValue))
            {
                return;
            }

            m_value = newValue;
            // The hook runs after the store, so it sees the new value through DataValue and Value.
            OnValueChanged(oldValue, newValue);
        }
    }
}
