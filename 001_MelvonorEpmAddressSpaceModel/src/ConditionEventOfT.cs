/*
 * Holds the shared state and client behaviour of a condition event. The state includes class id
 * and name, condition name, branch, retain flag, client user id, an enabled state and three
 * condition variables: quality, last severity and comment. The constructor sets defaults and then
 * calls Initialize. Initialize builds a condition observer, registers the three variables with it,
 * and gives it a callback that reports this event through the notifier. The public client methods
 * check state where needed and then hand off to virtual hooks that derived classes override.
 * Dispose releases the observer only once.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "ConditionEvent")]
    public abstract class ConditionEvent<TNotifiedEvent> : BaseEvent, IConditionEvent where TNotifiedEvent : class, IConditionEvent
    {
        /// <summary>
        /// Rejects a null notifier. Initialize runs last because it registers fields set above,
        /// then calls the virtual OnInitialize. A derived override therefore runs before the
        /// derived constructor body, and fields set in that body are not yet assigned.
        /// </summary>
        protected ConditionEvent(IEventNotifier<TNotifiedEvent> notifier, NodeIdentifier sourceNode, ushort severity, LocalizedText message) : base(sourceNode, severity, message)
        {
            m_notifier = notifier ?? throw new ArgumentNullException(nameof(notifier));

            m_clientUserId = String.Empty;

            // Default values
            m_quality = new ConditionVariable<Status>(AddressSpaceModelStatusCodes.BadNoData);
            m_lastSeverity = new ConditionVariable<ushort>(0);
            m_comment = new ConditionVariable<LocalizedText>(LocalizedText.Null);

            m_enabledState = new TwoStateVariable(LocalizationService.Get(LocalizationKey.EnabledState_Enabled),
                                                  LocalizationService.Get(LocalizationKey.EnabledState_Disabled));

            Initialize();
        }

        #region IConditionEvent Members
        public NodeIdentifier ConditionClassId
        {
            get
            {
                return m_conditionClassId;
            }
        }

        public LocalizedText ConditionClassName
        {
            get
            {
                return m_conditionClassName;
            }
        }

        public string ConditionName
        {
            get
            {
                return m_conditionName;
            }
            set
            {
                m_conditionName = value;
            }
        }

        public NodeIdentifier BranchId
        {
            get
            {
                return m_branchId;
            }
            set
            {
                m_branchId = value;
            }
        }

        public bool Retain
        {
            get
            {
                return m_retain;
            }
            set
            {
                m_retain = value;
            }
        }

        public string ClientUserId
        {
            get
            {
                return m_clientUserId;
            }
            set
            {
                m_clientUserId = value;
            }
        }

        public ITwoStateVariable EnabledState
        {
            get
            {
                return m_enabledState;
            }
        }

        public IConditionVariable<Status> Quality
        {
            get
            {
                return m_quality;
            }
        }

        public IConditionVariable<ushort> LastSeverity
        {
            get
            {
                return m_lastSeverity;
            }
        }

        public IConditionVariable<LocalizedText> Comment
        {
            get
            {
                return m_comment;
            }
        }


        /// <summary>
        /// A second Disable throws BadInvalidState. The state is cleared before OnDisable runs, so
        /// the hook sees the event as already disabled.
        /// </summary>
        public void Disable()
        {
            if (EnabledState.IdValue == false)
            {
                throw new StatusException(AddressSpaceModelStatusCodes.BadInvalidState);
            }

            EnabledState.IdValue = false;
            
            OnDisable();
        }

        /// <summary>
        /// Mirrors Disable: a second Enable throws BadInvalidState, and OnEnable runs after the
        /// state is set to true.
        /// </summary>
        public void Enable()
        {
            if (EnabledState.IdValue == true)
            {
                throw new StatusException(AddressSpaceModelStatusCodes.BadInvalidState);
            }

            EnabledState.IdValue = true;
            
            OnEnable();
        }

        /// <summary>
        /// Passes the id and comment straight to OnAddComment. Nothing here checks the event id or
        /// writes Comment, so any such handling is left to the override.
        /// </summary>
        public void AddComment(byte[] eventId, LocalizedText comment)
        {
            OnAddComment(eventId, comment);
        }

        public void ConditionRefresh(int subscriptionId)
        {
            OnConditionRefresh(subscriptionId);
        }

        public void ConditionRefresh2(int subscriptionId, int monitoredItemId)
        {
            OnConditionRefresh2(subscriptionId, monitoredItemId);
        }
        #endregion

        /// <summary>
        /// The source name replaces the message only when Message is the very LocalizedText.Null
        /// instance. This is a reference test, so another object equal to Null is kept.
        /// OnReportEvent sees the final data before the notifier does.
        /// </summary>
        protected void ReportEvent(TNotifiedEvent data)
        {
            if (Object.ReferenceEquals(data.Message, LocalizedText.Null))
            {
                data.Message = data.SourceName;
            }

            OnReportEvent(data);
            m_notifier.ReportEvent(data);
        }

        /// <summary>
        /// Adds this variable to the condition observer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="variable"></param>
        protected void ReportOnCondition<T>(ObservableVariable<T> variable)
        {
            // Adds a variable to the same observer, so it shares the callback that reports this
            // event. This can be called from OnInitialize onward, since Initialize creates the
            // observer before calling that hook.
            m_conditionObserver.Add(variable);
        }

        protected virtual void OnReportEvent(TNotifiedEvent data)
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnAddComment(byte[] eventId, LocalizedText comment)
        {
        }

        protected virtual void OnConditionRefresh(int subscriptionId)
        {
        }

        protected virtual void OnConditionRefresh2(int subscriptionId, int monitoredItemId)
        {
        }

        protected virtual void OnInitialize()
        {
        }

        #region Private Fields
        /// <summary>
        /// Created in Initialize and set back to null by Dispose. It has no DataMember attribute,
        /// so it is not serialized.
        /// </summary>
        private ConditionVariableObserver m_conditionObserver = null;

        [DataMember(Name = "ConditionClassId", Order = 0)]
        private readonly NodeIdentifier m_conditionClassId;

        [DataMember(Name = "ConditionClassName", Order = 1)]
        private readonly LocalizedText m_conditionClassName;

        [DataMember(Name = "ConditionName", Order = 2)]
        private string m_conditionName;

        [DataMember(Name = "BranchId", Order = 3)]
        private NodeIdentifier m_branchId;

        [DataMember(Name = "Retain", Order = 4)]
        private bool m_retain;

        [DataMember(Name = "ClientUserId", Order = 5)]
        private string m_clientUserId;

        [DataMember(Name = "EnabledState", Order = 6)]
        private readonly TwoStateVariable m_enabledState;

        [DataMember(Name = "Quality", Order = 7)]
        private readonly ConditionVariable<Status> m_quality;

        [DataMember(Name = "LastSeverity", Order = 8)]
        private readonly ConditionVariable<ushort> m_lastSeverity;

        [DataMember(Name = "Comment", Order = 9)]
        private readonly ConditionVariable<LocalizedText> m_comment;

        /// <summary>
        /// Set once Dispose(bool) has run, so later calls return at once and the observer is
        /// disposed no more than one time.
        /// </summary>
        private bool m_dispose;
        private readonly IEventNotifier<TNotifiedEvent> m_notifier;
        private readonly Lazy<ConcurrentDictionary<Guid, TNotifiedEvent>> m_lazyBranches = new Lazy<ConcurrentDictionary<Guid, TNotifiedEvent>>(() => new ConcurrentDictionary<Guid, TNotifiedEvent>());
        private ConcurrentDictionary<Guid, TNotifiedEvent> Branches { get { return m_lazyBranches.Value; } }
        #endregion

        #region Private Methods
        private void Initialize()
        {
            // The callback reports through the same notifier as ReportEvent but skips that
            // method's message fallback and the OnReportEvent hook.
            m_conditionObserver = new ConditionVariableObserver(() => { m_notifier.ReportEvent(this as TNotifiedEvent); });

            m_conditionObserver.Add(m_quality);
            m_conditionObserver.Add(m_lastSeverity);
            m_conditionObserver.Add(m_comment);

            // Runs after the three built-in variables are registered, so an override can add its
            // own through ReportOnCondition.
            OnInitialize();
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Releases the condition observer.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag is set even when disposing is false, but only a call with disposing true
            // releases the observer.
            if (m_dispose)
            {
                return;
            }

            if (disposing)
            {
                if (m_conditionObserver != null)
                {
                    m_conditionObserver.Dispose();
                    m_conditionObserver = null;
                }
            }

            m_dispose = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
