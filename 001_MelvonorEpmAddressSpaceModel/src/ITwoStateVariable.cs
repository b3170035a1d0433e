using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A state variable with two states, selected by the boolean IdValue.
    /// </summary>
    public interface ITwoStateVariable : IStateVariable
    {
        bool IdValue { get; set; }

        DateTime TransitionTime { get; }

        DateTime EffectiveTransitionTime { get; }

        LocalizedText TrueState { get; }

        LocalizedText FalseState { get; }

        ITwoStateVariable TrueSubState { get; }

        ITwoStateVariable FalseSubState { get; }
    }
}
