/*
 * Variable whose value is localized text, with a state id, name, number and effective display
 * name. Only the Id setter goes through a change check and a virtual hook; the other properties
 * are plain stores. Subclasses use OnIdChanged to derive the displayed Value from the new id.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "StateVariable")]
    public class StateVariable : Variable<LocalizedText>, IStateVariable
    {
        /// <summary>
        /// Typed as object, so value types are stored boxed, which affects the change test in
        /// ChangeId.
        /// </summary>
        [DataMember(Name = "Id", Order = 0)]
        private object m_id;

        [DataMember(Name = "Name", Order = 1)]
        private QualifiedName m_name;

        [DataMember(Name = "Number", Order = 2)]
        private uint m_number;

        [DataMember(Name = "EffectiveDisplayName", Order = 3)]
        private LocalizedText m_effectiveDisplayName;

        public StateVariable()
        {
        }

        public StateVariable(LocalizedText value)
            : base(value)
        {
        }

        public object Id
        {
            get
            {
                return m_id;
            }

            set
            {
                // The hook runs only when ChangeId sees a different reference.
                ChangeId(value);
            }
        }

        public QualifiedName Name
        {
            get
            {
                return m_name;
            }

            set
            {
                m_name = value;
            }
        }

        public uint Number
        {
            get
            {
                return m_number;
            }

            set
            {
                m_number = value;
            }
        }

        public LocalizedText EffectiveDisplayName
        {
            get
            {
                return m_effectiveDisplayName;
            }

            set
            {
                m_effectiveDisplayName = value;
            }
        }

        /// <summary>
        /// Runs after m_id already holds the new value.
        /// </summary>
        protected virtual void OnIdChanged(object oldValue, object newValue)
        {
        }

        private void ChangeId(object newValue)
        {
            object oldValue = m_id;

            // The test compares references. Two separately boxed equal values, such as true set
            // twice, count as a change, so the hook runs again.
            if (oldValue == newValue)
            {
                return;
            }

            m_id = newValue;
            OnIdChanged(oldValue, newValue);
        }
    }
}
