/*
 * Declares the alarm-level view of an acknowledgeable condition event. It exposes read-only
 * two-state variables and settings for activation, suppression, shelving, audible alarms,
 * latching, on and off delays, and re-alarming. It also lists the reset, silence, suppress and
 * service calls a client can invoke.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IAlarmConditionEvent : IAcknowledgeableConditionEvent
    {
        ITwoStateVariable ActivateState { get; }

        NodeIdentifier InputNode { get; }

        bool SuppressedOrShelved { get; }

        ITwoStateVariable SuppressedState { get; }

        double MaxTimeShelved { get; }

        bool AudibleEnabled { get; }

        byte[] AudibleSound { get; }

        ITwoStateVariable SilenceState { get; }

        double OnDelay { get; }


        double OffDelay { get; }

        bool FirstInGroupFlag { get; }

        ITwoStateVariable LatchedState { get; }

        double ReAlarmTime { get; }

        short ReAlarmRepeatCount { get; }

        #region Methods called by the client
        void Reset();

        /// <summary>
        /// Here, each member ending in 2 differs from its plain counterpart only in taking a
        /// LocalizedText comment.
        /// </summary>
        void Reset2(LocalizedText comment);

        void Silence();

        void Suppress();

        void Suppress2(LocalizedText comment);

        void Unsuppress();

        void Unsuppress2(LocalizedText comment);

        void RemoveFromService();

        void RemoveFromService2(LocalizedText comment);

        void PlaceInService();

        void PlaceInService2(LocalizedText comment);
        #endregion
    }
}
