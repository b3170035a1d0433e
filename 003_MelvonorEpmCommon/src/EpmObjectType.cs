/*
 * Assigns fixed numeric ids to the object type descriptors of the EPM Object Model, covering
 * collectors, tags, users and groups, archives, schedules, notifications, events and security
 * changes. Values are explicit and range from 93 to 521 with many gaps. There is no zero member,
 * so default(EpmObjectType) matches no name. Each value appears once, and none coincides with a
 * value in EpmObject.
 */
namespace Melvonor.Epm.Common
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The Object types descriptors of the EPM Object Model.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EpmObjectType
    {
        EpmCollectorType = 93,
        EpmTagType = 94,
        EpmUsersFolderType = 106,
        EpmGroupsFolderType = 107,
        EpmSessionsFolderType = 108,
        EpmModelsManagerType = 110,
        EpmQueryType = 115,
        EpmUserType = 116,
        EpmGroupType = 117,
        EpmScreenObjectsFolderType = 118,
        EpmScreenType = 120,
        EpmArchiveFolderType = 122,
        EpmArchiveType = 123,
        EpmArchiveConfigType = 124,
        /// <summary>
        /// Server and database event types take the consecutive block from 126 to 133.
        /// </summary>
        EpmServerStartedEventType = 126,
        EpmServerShutdownEventType = 127,
        EpmServerShutdownRequested = 128,
        EpmDatabaseConnectedEventType = 129,
        EpmDatabaseDisconnectedEventType = 130,
        EpmServerUnexpectedShutdownEventType = 131,
        EpmServerSessionLogOffEventType = 132,
        EpmServerGenericMessageEventType = 133,
        EpmMachineFolderType = 135,
        EpmMachineType = 136,
        EpmSecurityFolderType = 138,
        EpmDataFolderType = 140,
        EpmDataTagType = 142,
        EpmCollectorAuditEventType = 144,
        EpmCurrentArchiveType = 145,
        EpmStorageSetFolderType = 154,
        EpmStorageSetType = 155,
        /// <summary>
        /// Schedule types 167 to 170 are consecutive but not in the order their names suggest:
        /// weekly is 167, monthly 168, generic 169 and daily 170.
        /// </summary>
        EpmWeeklyScheduleType = 167,
        EpmMonthlyScheduleType = 168,
        EpmScheduleType = 169,
        EpmDailyScheduleType = 170,
        EpmServerBackupType = 171,
        EpmScheduleDailyFrequencyType = 172,
        EpmServerBackupProgressStatsType = 174,
        EpmArchiveBackupType = 228,
        EpmScreenContentType = 231,
        EpmSearchManagerType = 239,
        EpmServerManagementType = 242,
        EpmLicenseManagerType = 246,
        EpmModelNodeType = 252,
        EpmDatabaseErrorEventType = 254,
        EpmModelFolderType = 255,
        EpmDatabaseConfigType = 258,
        EpmDatabaseLogicalDiskType = 261,
        EpmDependencyPropertyManagerType = 269,
        EpmCollectorFolderType = 275,
        EpmTagFolderType = 276,
        EpmExpressionVariablesFolderType = 287,
        EpmExpressionVariablesRuntimeStatisticsType = 288,
        EpmExpressionVariableType = 289,
        EpmResourceType = 294,
        EpmSchedulerRootFolderType = 303,
        EpmSchedulerType = 304,
        EpmDiagnosticNodesFolderType = 308,
        EpmServerSchedulerMessageEventType = 311,
        EpmCollectorFailOverExecutedEvent = 323,
        EpmTriggerEventType = 324,
        EpmBaseObjectType = 326,
        EpmNotificationType = 329,
        EpmNotificationFolderType = 331,
        EpmDataChangeNotificationType = 340,
        EpmNotificationEventType = 341,
        EpmDataChangeNotificationEventType = 342,
        EpmEventNotificationType = 347,
        EpmEventNotificationEventType = 349,
        EpmEmailNotificationType = 350,
        EpmEmailConfigurationType = 359,
        EpmBaseBackupType = 370,
        EpmMachineStateChangedEvent = 374,
        EpmBaseModelType = 376,
        EpmBaseScheduleType = 377,
        EpmNotificationBaseType = 379,
        EpmServerNotificationType = 380,
        EpmServerDataChangeNotificationType = 381,
        EpmServerEventNotificationType = 382,
        EpmAuthorizationManager = 386,
        /// <summary>
        /// EpmUserTypeManagerType and EpmBaseUserType, at 520 and 521, are the highest values but
        /// are listed before the 4xx event types, so source order is not numeric order.
        /// </summary>
        EpmUserTypeManagerType = 520,
        EpmBaseUserType = 521,
        /// <summary>
        /// Condition and filtered event types interleave their ids: configuration types are at 417,
        /// 424, 425, 437 and 445, and event types at 416, 419, 426, 435, 439 and 446.
        /// </summary>
        EpmConditionEventConfigurationType = 424,
        EpmPeriodEventConfigurationType = 425,
        EpmScheduleEventConfigurationType = 445,
        EpmPeriodEventType = 426,
        EpmScheduleEventType = 446,
        EpmConditionEventType = 419,
        EpmAcknowledgeableConditionEventType = 439,
        EpmFilteredEventConfigurationType = 417,
        EpmFilteredEventType = 416,
        EpmFilteredAcknowledgeableEventType = 435,
        EpmFilteredAcknowledgeableEventConfigurationType = 437,
        /// <summary>
        /// The two security change events close the list at 464 and 465.
        /// </summary>
        EpmSecurityUserChangedEvent = 464,
        EpmSecurityGroupChangedEvent = 465,
    }
}
