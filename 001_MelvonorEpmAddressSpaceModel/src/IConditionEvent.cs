namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// An event that holds the state of a condition, with the methods a client calls on it.
    /// </summary>
    public interface IConditionEvent : IBaseEvent
    {
        NodeIdentifier ConditionClassId { get; }

        LocalizedText ConditionClassName { get; }

        string ConditionName { get; }

        NodeIdentifier BranchId { get; }

        bool Retain { get; }

        string ClientUserId { get; }

        ITwoStateVariable EnabledState { get; }

        IConditionVariable<Status> Quality { get; }

        IConditionVariable<ushort> LastSeverity { get; }

        IConditionVariable<LocalizedText> Comment { get; }

        #region Methods called by the client
        void Enable();

        void Disable();

        void AddComment(byte[] eventId, LocalizedText comment);

        void ConditionRefresh(int subscriptionId);

        void ConditionRefresh2(int subscriptionId, int monitoredItemId);
        #endregion
    }
}
