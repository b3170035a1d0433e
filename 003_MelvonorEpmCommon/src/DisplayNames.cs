namespace Melvonor.Epm.Common
{
    /// <summary>
    ///  Auxiliary struct with the exposed object names on the EPM Address Space.
    /// </summary>
    public static class DisplayNames
    {
        /// <summary>
        /// The character used to separate names on a path to an object on the Address Space
        /// </summary>
        public const char PathSeparator = '/'; 

        /// <summary>
        /// The name of the folder which contains the Backup of the archive files.
        /// </summary>
        public const string ArchiveBackup = "ArchiveBackup";

        /// <summary>
        /// Name of the folder which contains the General Archive Configuration
        /// of the EPM's Archive System.
        /// </summary>
        public const string ArchiveConfiguration = "ArchiveConfiguration";

        /// <summary>
        /// The name of the folder which contains the Archives subsystem objects.
        /// </summary>
        public const string Archives = "Archives";

        /// <summary>
        /// The name of the object which contains the information about the file being copied by the EPM's Archive Backup system.
        /// </summary>
        public const string BackupProgressStats = "BackupProgressStats";

        /// <summary>
        /// Name of the -folder containing the objects referenced in the Contextual Model.
        /// </summary>
        public const string ContextualModel = "ContextualModel";

        /// <summary>
        /// The name of the object which contains statistics about the database being used by the current archive.
        /// </summary>
        public const string CurrentArchiveStatistics = "CurrentArchiveStatistics";

        /// <summary>
        /// The name of the object which contains information about the Daily Frequency 
        /// to be used within a given Schedule
        /// </summary>
        public const string DailyFrequency = "DailyFrequency";

        /// <summary>
        /// The name of the folder which contains the Data Objects subsystem objects.
        /// </summary>
        public const string DataObjects = "DataObjects";

        /// <summary>
        /// Name of the folder which contains the Expression Variables.
        /// </summary>
        public const string ExpressionVariables = "ExpressionVariables";

        /// <summary>
        /// The name of the folder which contains the Groups subsystem objects.
        /// </summary>
        public const string Groups = "Groups";

        /// <summary>
        /// Name of the folder which contains the Interfaces.
        /// </summary>
        public const string Interfaces = "Interfaces";

        /// <summary>
        /// Name of the folder which contains the Servers of each interface.
        /// </summary>
        public const string InterfaceServers = "InterfaceServers";

        /// <summary>
        /// The name of the object which contains the current information about the license being used by the server.
        /// </summary>
        public const string LicenseManager = "LicenseManager";

        /// <summary>
        /// The name of the folder which contains the Models subsystem objects.
        /// </summary>
        public const string Models = "Models";

        /// <summary>
        /// The name of the object folder which contains the Datasets subsystem objects.
        /// </summary>
        public const string DatasetFolder = "Datasets";

        /// <summary>
        /// The name of the folder which contains the Schedule object (and its subobjects) of the EPM's Archive System.
        /// </summary>
        public const string Schedule = "Schedule";

        /// <summary>
        /// The name of the folder which contains the Screens subsystem objects.
        /// </summary>
        public const string Screens = "Screens";

        /// <summary>
        /// The name of the object which contains the search parameters being used by the server.
        /// </summary>
        public const string SearchManager = "SearchManager";

        /// <summary>
        /// The name of the folder which contains the Security subsystem objects.
        /// </summary>
        public const string Security = "UserAdministration";

        /// <summary>
        /// The name of the folder which contains the Server Backup subsystem objects.
        /// </summary>
        public const string ServerBackup = "ServerBackup";

        /// <summary>
        /// The name of the folder which contains the Server Management subsystem objects.
        /// </summary>
        public const string ServerManagement = "ServerManagement";

        /// <summary>
        /// The name of the folder which contains the StorageSets subsystem objects.
        /// </summary>
        public const string StorageSets = "Storagesets";

        /// <summary>
        /// The name of the folder which contains the Basic Variables subsystem objects.
        /// </summary>
        public const string BasicVariables = "BasicVariables";

        /// <summary>
        /// The name of the folder which contains the Users subsystem objects.
        /// </summary>
        public const string Users = "Users";

        /// <summary>
        /// The name of the folder which contains the Scheduler subsystem objects
        /// </summary>
        public const string Schedulers = "Schedulers";

        /// <summary>
        /// The name of the object (folder) which stores all Address Space objects related to the Charts subsystem.
        /// </summary>
        public const string ChartFolder = "ChartAnalysis";

        /// <summary>
        /// Name of the folder containing the diagnostic statistic nodes (CPU, Memory, etc), which allows monitoring server state.
        /// </summary>
        public const string DiagnosticNodesFolder = "DiagnosticNodes";

        /// <summary>
        /// The name of the object (folder) which stores all the EpmType generated properties to the Address Space.
        /// </summary>
        public const string EpmTypesFolder = "EpmTypes";

        /// <summary>
        /// The name of the folder which stores all Address Space objects related to the Portal Dashboards subsystem.
        /// </summary>
        public const string PortalDashboardFolder = "Dashboards";

        /// <summary>
        /// The name of the folder which stores all Address Space objects related to the Portal Query subsystem.
        /// </summary>
        public const string PortalQueryFolder = "Queries";

        /// <summary>
        /// The name of the folder which contains the User Types subsystem objects.
        /// </summary>
        public const string UserTypeManager = "UserTypes";

        /// <summary>
        /// The name of the object (folder) which stores all elements of the Melvonor Data Model.
        /// </summary>
        public const string MelvonorDataModel = "MelvonorDataModel";

        /// <summary>
        /// The name of the object (folder) which stores all the properties exposed by EPM Model.
        /// </summary>
        public const string EpmModel = "EPMModel";

        /// <summary>
        /// The name of the object (folder) which stores all Address Space objects related to the Notifications subsystem.
        /// </summary>
        public const string Notifications = "Notifications";

        /// <summary>
        /// Property names looked up by string on notification nodes; renaming one breaks lookups of
        /// existing nodes with the old name.
        /// </summary>
        public const string Notification_DependencyProperty_Title = "Title";
        public const string Notification_DependencyProperty_Message = "Message";
        public const string Notification_DependencyProperty_Importance = "Importance";
        public const string Notification_DependencyProperty_MinimumInterval = "MinimumInterval";
        public const string Notification_DependencyProperty_IsEnabled = "IsEnabled";
        public const string Notification_DependencyProperty_SourceIds = "SourceIds";

        /// <summary>
        /// Name of the data change notification event, paired with its dependency properties below.
        /// </summary>
        public const string DataChangeNotificationEvent = "DataChangeNotification";
        public const string DataChangeNotification_DependencyProperty_EventFilter = "EventFilter";
        public const string DataChangeNotification_DependencyProperty_AggregateFilter = "AggregateFilter";

        public const string EventNotificationEvent = "EventNotification";
        public const string EventNotification_DependencyProperty_MonitoredEventType = "MonitoredEventType";

        /// <summary>
        /// Several names here repeat those of the notification properties ("Title", "Importance");
        /// they are kept as separate constants because they belong to different node kinds.
        /// </summary>
        public const string NotificationEvent_Property_Title = "Title";
        public const string NotificationEvent_Property_Importance = "Importance";
        public const string NotificationEvent_Property_MinimumInterval = "MinimumInterval";
        public const string NotificationEvent_Property_SourceId = "SourceId";

        /// <summary>
        /// Previous and current pairs describe the value change that raised the event.
        /// </summary>
        public const string DataChangeNotificationEvent_Property_PreviousValue = "PreviousValue";
        public const string DataChangeNotificationEvent_Property_CurrentValue = "CurrentValue";
        public const string DataChangeNotificationEvent_Property_PreviousSourceTimestamp = "PreviousSourceTimestamp";
        public const string DataChangeNotificationEvent_Property_CurrentSourceTimestamp = "CurrentSourceTimestamp";
        public const string DataChangeNotificationEvent_Property_PreviousQuality = "PreviousQuality";
        public const string DataChangeNotificationEvent_Property_CurrentQuality = "CurrentQuality";

        //Add nodes for email
        public const string EmailConfiguration = "EmailConfiguration";
        /// <summary>
        /// Dependency property names of the email configuration object;
        /// EmailConfigurationProperties holds the matching numeric ids.
        /// </summary>
        public const string EmailNotification = "EmailNotification";
        public const string EmailConfiguration_DependencyProperty_Username = "Username";
        public const string EmailConfiguration_DependencyProperty_Password = "Password";
        public const string EmailConfiguration_DependencyProperty_SenderEmail = "SenderEmail";
        public const string EmailConfiguration_DependencyProperty_ServerAddress = "ServerAddress";
        public const string EmailConfiguration_DependencyProperty_ServerPort = "ServerPort";
        public const string EmailConfiguration_DependencyProperty_EnableSsl = "EnableSsl";
        public const string EmailConfiguration_DependencyProperty_RetryCount = "RetryCount";
        public const string EmailConfiguration_DependencyProperty_SenderName = "SenderName";

        /// <summary>
        /// Property names carried by the machine state changed event.
        /// </summary>
        public const string MachineStateChangedEvent_Property_NodeId = "NodeId";
        public const string MachineStateChangedEvent_Property_State = "State";

        // Collector switch events
        public const string CollectorFailOverExecutedEvent_Property_CollectorName = "CollectorName";
        /// <summary>
        /// Old and new machine ids record the machine the collector moved from and the one it moved
        /// to.
        /// </summary>
        public const string CollectorFailOverExecutedEvent_Property_CollectorId = "CollectorId";
        public const string CollectorFailOverExecutedEvent_Property_OldMachineId = "OldMachineId";
        public const string CollectorFailOverExecutedEvent_Property_NewMachineId = "NewMachineId";

        /// <summary>
        /// The name of the object which represents the Authorization Manager
        /// </summary>
        public const string AuthorizationManager = "AuthorizationManager";

        /// <summary>
        /// Event Object Properties
        /// </summary>
        public const string AnnotationsPropertyName = "Annotations";
        /// <summary>
        /// Several of these names are shared across event configuration kinds; each constant only
        /// addresses a property on its own kind.
        /// </summary>
        public const string EventConfiguration_DependencyProperty_IsEnabled = "IsEnabled";
        public const string EventConfiguration_DependencyProperty_Group = "Group";
        public const string EventConfiguration_DependencyProperty_IsRecording = "IsRecording";

        /// <summary>
        /// Period-based event configuration; UseStartDateTime decides whether StartDateTime is
        /// taken into account.
        /// </summary>
        public const string PeriodEventConfiguration_DependencyProperty_Period = "Period";
        public const string PeriodEventConfiguration_DependencyProperty_UseStartDateTime = "UseStartDateTime";
        public const string PeriodEventConfiguration_DependencyProperty_StartDateTime = "StartDateTime";

        /// <summary>
        /// Schedule-based event configuration; the occurrence type selects which of the daily,
        /// weekly or monthly fields apply.
        /// </summary>
        public const string ScheduleEventConfiguration_DependencyProperty_UseStartDateTime = "UseStartDateTime";
        public const string ScheduleEventConfiguration_DependencyProperty_StartDateTime = "StartDateTime";
        public const string ScheduleEventConfiguration_DependencyProperty_OccurrenceType = "OccurrenceType";
        public const string ScheduleEventConfiguration_DependencyProperty_DailyCount = "DailyCount";
        public const string ScheduleEventConfiguration_DependencyProperty_WeeklyCount = "WeeklyCount";
        public const string ScheduleEventConfiguration_DependencyProperty_Weekdays = "Weekdays";
        public const string ScheduleEventConfiguration_DependencyProperty_MonthlyOccurrenceType = "MonthlyOccurrenceType";
        public const string ScheduleEventConfiguration_DependencyProperty_MonthlyDay = "MonthlyDay";
        public const string ScheduleEventConfiguration_DependencyProperty_DayNumberMonthCount = "DayNumberMonthCount";
        public const string ScheduleEventConfiguration_DependencyProperty_WeekOrder = "WeekOrder";
        public const string ScheduleEventConfiguration_DependencyProperty_MonthlyWeekday = "MonthlyWeekday";
        public const string ScheduleEventConfiguration_DependencyProperty_WeekdayMonthCount = "WeekdayMonthCount";
        public const string ScheduleEventConfiguration_DependencyProperty_TriggerTime = "TriggerTime";

        /// <summary>
        /// Filtered event configuration: the filter, severity and sources decide which events
        /// trigger it.
        /// </summary>
        public const string FilteredEventConfiguration_DependencyProperty_EventFilter = "EventFilter";
        public const string FilteredEventConfiguration_DependencyProperty_Severity = "Severity";
        public const string FilteredEventConfiguration_DependencyProperty_Sources = "Sources";
        public const string FilteredEventConfiguration_DependencyProperty_AlwaysTrigger = "AlwaysTrigger";

        /// <summary>
        /// Both condition event kinds expose their group under the same name.
        /// </summary>
        public const string EpmConditionEvent_Property_Group = "Group";
        public const string EpmAcknowledgeableConditionEvent_Property_Group = "Group";

        /// <summary>
        /// Folder Nodes
        /// </summary>
        public const string Events = "Events";
        /// <summary>
        /// "Schedule" is also the value of the Schedule constant above, so the same name is used
        /// for two different folders.
        /// </summary>
        public const string PeriodEvents = "Period";
        public const string ScheduleEvents = "Schedule";
        /// <summary>
        /// The folder name differs from the constant name: filtered events live under "Advanced"
        /// and acknowledgeable ones under "AckEvents".
        /// </summary>
        public const string FilteredEvents = "Advanced";
        public const string FilteredAcknowledgeableEvents = "AckEvents";

        /// <summary>
        /// Event Types
        /// </summary>
        public const string PeriodEvent = "PeriodEvent";
        /// <summary>
        /// Type names of the event kinds; the acknowledgeable type uses the short name "AckEvent".
        /// </summary>
        public const string ScheduleEvent = "ScheduleEvent";
        public const string FilteredEvent = "FilteredEvent";
        public const string FilteredAcknowledgeableEvent = "AckEvent";

        /// <summary>
        /// Same names as the data change notification event properties, applied to filtered events.
        /// </summary>
        public const string FilteredEvent_Property_PreviousValue = "PreviousValue";
        public const string FilteredEvent_Property_CurrentValue = "CurrentValue";
        public const string FilteredEvent_Property_PreviousSourceTimestamp = "PreviousSourceTimestamp";
        public const string FilteredEvent_Property_CurrentSourceTimestamp = "CurrentSourceTimestamp";
        public const string FilteredEvent_Property_PreviousQuality = "PreviousQuality";
        public const string FilteredEvent_Property_CurrentQuality = "CurrentQuality";

        /// <summary>
        /// EPM User or Group Changed Event Properties
        /// </summary>
        public const string SecurityUserChangedEvent_Property_NodeId = "NodeId";
        /// <summary>
        /// The operation type says which change was made to the user or group.
        /// </summary>
        public const string SecurityUserChangedEvent_Property_OperationType = "OperationType";

        /// <summary>
        /// MemberId and MemberType identify the member added to or removed from the group.
        /// </summary>
        public const string SecurityGroupChangedEvent_Property_NodeId = "NodeId";
        public const string SecurityGroupChangedEvent_Property_MemberId = "MemberId";
        public const string SecurityGroupChangedEvent_Property_MemberType = "MemberType";
        public const string SecurityGroupChangedEvent_Property_OperationType = "OperationType";
    }
}
