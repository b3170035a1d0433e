/*
 * Two-state variable whose Id holds a boolean and whose Value shows TrueState or FalseState to
 * match. Setting IdValue stores the boxed bool through StateVariable. The OnIdChanged override
 * then picks the text and stamps both transition times with UTC now. The sub-states are plain
 * stores and take no part in that path.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "TwoStateVariable")]
    public class TwoStateVariable : StateVariable, ITwoStateVariable
    {
        [DataMember(Name = "TransitionTime", Order = 1)]
        private DateTime m_transitionTime;

        [DataMember(Name = "EffectiveTransitionTime", Order = 2)]
        private DateTime m_effectiveTransitionTime;

        [DataMember(Name = "TrueState", Order = 3)]
        private LocalizedText m_trueState;

        [DataMember(Name = "FalseState", Order = 4)]
        private LocalizedText m_falseState;

        [DataMember(Name = "TrueSubState", Order = 5, IsRequired = false)]
        private ITwoStateVariable m_trueSubState;

        [DataMember(Name = "FalseSubState", Order = 6, IsRequired = false)]
        private ITwoStateVariable m_falseSubState;

        public TwoStateVariable(LocalizedText trueState, LocalizedText falseState, bool value)
        {
            TrueState = trueState;
            FalseState = falseState;
            // Must come after TrueState and FalseState are set, because the id change reads them
            // to pick the displayed text.
            IdValue = value;
        }

        public bool IdValue
        {
            get
            {
                // A null Id converts to false.
                return Convert.ToBoolean(Id, CultureInfo.InvariantCulture);
            }

            set
            {
                // Each assignment boxes a new object, so setting the same bool again still runs
                // OnIdChanged and refreshes the transition times.
                Id = value;
            }
        }

        public DateTime TransitionTime
        {
            get
            {
                return m_transitionTime;
            }

            set
            {
                m_transitionTime = value;
            }
        }

        public DateTime EffectiveTransitionTime
        {
            get
            {
                return m_effectiveTransitionTime;
            }

            set
            {
                m_effectiveTransitionTime = value;
            }
        }

        public LocalizedText TrueState
        {
            get
            {
                return m_trueState;
            }

            set
            {
                m_trueState = value;
            }
        }

        public LocalizedText FalseState
        {
            get
            {
                return m_falseState;
            }

            set
            {
                m_falseState = value;
            }
        }

        public ITwoStateVariable TrueSubState
        {
            get
            {
                return m_trueSubState;
            }

            set
            {
                m_trueSubState = value;
            }
        }

        public ITwoStateVariable FalseSubState
        {
            get
            {
                return m_falseSubState;
            }

            set
            {
                m_falseSubState = value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void OnIdChanged(object oldValue, object newValue)
        {
            try
            {
                // A value that cannot convert to bool throws here, so Value and the times stay
                // unchanged while Id already holds the new value.
                bool state = Convert.ToBoolean(newValue, CultureInfo.InvariantCulture);
                Value = state ? TrueState : FalseState;
                // Both times get one reading of the clock, so they are equal after each
                // transition.
                TransitionTime = EffectiveTransitionTime = DateTime.UtcNow;
            }
            catch
            {
                // Do nothing.
            }
        }
    }
}
