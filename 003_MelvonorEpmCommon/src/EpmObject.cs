/*
 * Assigns fixed numeric ids to the main objects of the EPM Address Space, such as top-level
 * folders, backup and schedule objects, notification objects and event folders. Values are
 * explicit and scattered between 97 and 519, and no member is 0, which is why CA1008 is
 * suppressed. A default EpmObject is therefore 0 and matches no name. Each value appears only
 * once.
 */
namespace Melvonor.Epm.Common
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// IDs of the Objects belonging to the main EPM Address Space.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EpmObject
    {
        #region Used Enums of previous versions.
        /// <summary>
        /// The first eight ids run consecutively from 97 to 104; after that, the values skip.
        /// </summary>
        CollectorsFolder = 97,
        SecurityFolder = 98,
        ManagementFolder = 99,
        DatasetFolder = 100,
        ModelsManager = 101,
        UsersFolder = 102,
        GroupsFolder = 103,
        SessionsFolder = 104,
        ScreenObjectsFolder = 119,
        ArchivesFolder = 121,
        ArchiveConfiguration = 125,
        MachinesFolder = 134,
        DataFolder = 139,
        DataTag = 141,
        CurrentArchive = 147,
        TransactionManager = 151,
        StorageSetFolder = 152,
        ServerBackupScheduleDailyFrequency = 173,
        ServerBackupProgressStats = 177,
        ServerBackup = 181,
        ServerBackupSchedule = 185,
        ArchiveBackupObject = 224,
        ArchiveBackupSchedule = 225,
        ArchiveBackupScheduleDailyFrequency = 226,
        SearchManager = 238,
        ServerManagement = 243,
        TrendAggregateFunction = 245,
        LicenseManager = 247,
        ContextualModel = 251,
        DatabaseConfiguration = 259,
        DependencyPropertyManager = 263,
        PercentInStateZeroAggregateFunction = 270,
        PercentInStateOneAggregateFunction = 271,
        TagsFolder = 274,
        ExpressionVariablesFolder = 285,
        ExpressionVariablesRuntimeStatistics = 286,
        ChartFolderObject = 292,
        SchedulerRootFolder = 302,
        DiagnosticNodesFolder = 309,
        RedundancyTriggerModeProperty = 315,
        RedundancyTriggerLatencyProperty = 316,
        RedundancyWatchdogTagIdProperty = 317,
        RedundancyWatchdogTagAssumeIfBadQualityProperty = 318,
        RedundancyWatchdogTagInactivityTimeProperty = 319,
        ServerNotification_TestMessage = 325,
        EpmTypesFolder = 328,
        NotificationFolder = 332,
        EmailNotification = 351,
        EmailConfiguration = 358,
        ServerNotification_EnteredDemoMode = 366,
        ServerNotification_DatabaseIsOffline = 367,
        ServerNotification_SessionLicensesIsLow = 368,
        ServerNotification_ServerBackupDone = 369,
        ServerNotification_InterfaceFailOverExecuted = 372,
        ServerNotification_InterfaceServerDisconnected = 373,
        PortalDashboardFolderObject = 384,
        PortalQueryFolderObject = 385,
        AuthorizationManager = 387,
        EpmServerDataChangeNotificationType_Notification = 391,
        EpmServerEventNotificationType_Notification = 392,
        EpmDataChangeNotificationType_Notification = 393,
        EpmEventNotificationType_Notification = 394,
        /// <summary>
        /// UserTypeManager (518) and MelvonorDataModel (519) are the highest ids, yet they appear
        /// before members in the 420s and 460s, so the list is not in numeric order.
        /// </summary>
        UserTypeManager = 518,
        MelvonorDataModel = 519,
        /// <summary>
        /// Event ids interleave: configuration types are at 427, 449, 428 and 436, and folders at
        /// 420, 432, 444, 433 and 438.
        /// </summary>
        EpmPeriodEventConfigurationType_Event = 427,
        EpmScheduleEventConfigurationType_Event = 449,
        EpmFilteredEventConfigurationType_Event = 428,
        EventFolder = 420,
        PeriodEventFolder = 432,
        ScheduleEventFolder = 444,
        FilteredEventFolder = 433,
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        EpmFilteredAcknowledgeableEventConfigurationType_Event = 436,
        FilteredAcknowledgeableEventFolder = 438,
        /// <summary>
        /// EpmModel, at 463, falls between the event ids and the user type ids.
        /// </summary>
        EpmModel = 463,
        #endregion
    }
}
