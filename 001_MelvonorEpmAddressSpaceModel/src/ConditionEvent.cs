/*
 * Base for condition events, holding condition metadata, an enabled state and three observable
 * condition variables (quality, last severity, comment). The constructor rejects a null notifier
 * and sets defaults. Initialize then creates an observer whose callback reports this event through
 * the notifier, and registers the three variables with it. Subclasses can register more variables
 * through ReportOnCondition. Enable and Disable flip the enabled state and throw if it would not
 * change; the other public operations only call empty virtual hooks. ReportEvent fills an empty
 * message from the source name, runs OnReportEvent, then notifies. Dispose releases the observer
 * once.
 */
using System.Collections.Concurrent;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "ConditionEvent")]
    public abstract class ConditionEvent: BaseEvent, IConditionEvent
    {
        private IEventNotifier<IConditionEvent> m_notifier = null;
        /// <summary>
        /// Created in Initialize and set to null by Dispose, so ReportOnCondition only works
        /// between construction and disposal.
        /// </summary>
        private ConditionVariableObserver m_conditionObserver = null;
        /// <summary>
        /// The dictionary is created on the first read of Branches, not when the event is
        /// constructed.
        /// </summary>
        private readonly Lazy<ConcurrentDictionary<Guid, IConditionEvent>> m_lazyBranches = new Lazy<ConcurrentDictionary<Guid, IConditionEvent>>(() =>
        {
            return new ConcurrentDictionary<Guid, IConditionEvent>();
        });

        /// <summary>
        /// Set at the end of Dispose(bool) so that later calls return early and the observer is
        /// released at most once.
        /// </summary>
        private bool m_dispose = false;

        [DataMember(Name = "ConditionClassId", Order = 0)]
        private NodeIdentifier m_conditionClassId = null;

        [DataMember(Name = "ConditionClassName", Order = 1)]
        private LocalizedText m_conditionClassName = null;

        [DataMember(Name = "ConditionName", Order = 2)]
        private string m_conditionName = null;

        [DataMember(Name = "BranchId", Order = 3)]
        private NodeIdentifier m_branchId = null;

        [DataMember(Name = "Retain", Order = 4)]
        private bool m_retain = false;

        [DataMember(Name = "ClientUserId", Order = 5)]
        private string m_clientUserId = null;

        [DataMember(Name = "EnabledState", Order = 6)]
        private readonly TwoStateVariable m_enabledState = null;

        [DataMember(Name = "Quality", Order = 7)]
        private ConditionVariable<Status> m_quality = null;

        [DataMember(Name = "LastSeverity", Order = 8)]
        private ConditionVariable<ushort> m_lastSeverity = null;

        [DataMember(Name = "Comment", Order = 9)]
        private ConditionVariable<LocalizedText> m_comment = null;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ConditionEvent(
            IEventNotifier<IConditionEvent> notifier, 
            NodeIdentifier sourceNode, 
            ushort severity, 
            LocalizedText message) : base(sourceNode,severity,message)
        {
            if (notifier is null)
            {
                throw new ArgumentNullException(nameof(notifier));
            }

            m_notifier = notifier;
            m_clientUserId = string.Empty;
            // Quality starts at the fixed status given here, last severity at 0 and comment at
            // LocalizedText.Null.
            m_quality = new ConditionVariable<Status>((Status)0x809B0000u);
            m_lastSeverity = new ConditionVariable<ushort>(0);
            m_comment = new ConditionVariable<LocalizedText>(LocalizedText.Null);

            // Starts disabled, so Disable on a new event throws until Enable has been called.
            m_enabledState = new TwoStateVariable(
                LocalizationService.Get(LocalizationKey.Enabled),
                LocalizationService.Get(LocalizationKey.Disabled), false);

            // Runs last so the observed variables already exist. It calls the virtual
            // OnInitialize, which runs before any derived constructor body, so an override cannot
            // rely on fields a subclass sets in its own constructor.
            Initialize();
        }
        
        public NodeIdentifier ConditionClassId
        {
            get { return m_conditionClassId; }
        }

        public LocalizedText ConditionClassName
        {
            get { return m_conditionClassName; }
        }        

        public string ConditionName
        {
            get { return m_conditionName; }
            set { m_conditionName = value; }
        }

        public NodeIdentifier BranchId
        {
            get { return m_branchId; }
            set { m_branchId = value; }
        }

        public bool Retain
        {
            get { return m_retain; }
            set { m_retain = value; }
        }

        public string ClientUserId
        {
            get { return m_clientUserId; }
            set { m_clientUserId = value; }
        }

        public ITwoStateVariable EnabledState
        {
            get { return m_enabledState; }
        }

        public IConditionVariable<Status> Quality
        {
            get { return m_quality; }
        }

        public IConditionVariable<ushort> LastSeverity
        {
            get { return m_lastSeverity; }
        }

        public IConditionVariable<LocalizedText> Comment
        {
            get { return m_comment; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ConcurrentDictionary<Guid, IConditionEvent> Branches
        {
            get { return m_lazyBranches.Value; }
        }

        public void Disable()
        {
            // Disabling an already disabled condition throws; the state stays unchanged and
            // OnDisable is not called.
            if (!EnabledState.IdValue)
            {
                throw new StatusException((Status)0x80AF0000u);
            }

            // The state is changed before the hook, so OnDisable sees the condition as already
            // disabled.
            EnabledState.IdValue = false;
            OnDisable();
        }

        public void Enable()
        {
            if (EnabledState.IdValue)
            {
                throw new StatusException((Status)0x80AF0000u);
            }

            EnabledState.IdValue = true;
            OnEnable();
        }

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

        protected void ReportEvent(IConditionEvent data)
        {
            // A reference check, so only the shared LocalizedText.Null instance is replaced; a
            // distinct empty text is kept. A message equal to LocalizedText.Null becomes the
            // source name cast to LocalizedText.
            if (ReferenceEquals(data.Message,LocalizedText.Null))
            {
                data.Message = (LocalizedText)data.SourceName;
            }

            // The hook runs before the notifier, so an override can still change data before it is
            // sent.
            OnReportEvent(data);
            m_notifier.ReportEvent(data);
        }

        protected void ReportOnCondition<T>(ObservableVariable<T> variable)
        {
            // Adds the variable to the same observer whose callback reports this event.
            m_conditionObserver.Add(variable);
        }

        protected virtual void OnReportEvent(IConditionEvent data)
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

        private void Initialize()
        {
            // The callback reports this instance directly, bypassing ReportEvent, so
            // observer-driven reports get neither the message fill-in nor OnReportEvent.
            m_conditionObserver = new ConditionVariableObserver(() =>
            {
                m_notifier.ReportEvent(this);
            });

            m_conditionObserver.Add(m_quality);
            m_conditionObserver.Add(m_lastSeverity);
            m_conditionObserver.Add(m_comment);

            OnInitialize();
        }

        /// <summary>
        /// With disposing false, nothing is released and the object is only marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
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
    }
}
