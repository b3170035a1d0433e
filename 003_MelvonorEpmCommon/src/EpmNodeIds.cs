/*
 * Holds fixed node ids for the EpmServer address space, plus one namespace string constant. Every
 * id is a get-only static property that builds a new EpmNodeId from an integer literal on each
 * read, so the class keeps no state and needs no call order or setup. Other types in this library
 * take these values: EpmBrowseDescription.NodeId and ReferenceTypeId, EpmReadValueId.NodeId,
 * EpmReferenceDescription.TypeDefinition, and the parent passed to EpmMethodNodeId and
 * EpmPropertyNodeId. The regions only group names for reading and have no effect on the compiled
 * members.
 */
using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and callers read members as EpmNodeIds.Name.
    /// A const cannot hold an EpmNodeId, which is why the ids are properties rather than constants
    /// like the string below.
    /// </summary>
    public static class EpmNodeIds
    {
        /// <summary>
        /// Unlike the ids below, this is a compile-time constant, so C# copies its value into every
        /// assembly that uses it; a change here reaches other assemblies only after they are
        /// rebuilt.
        /// </summary>
        public const string EpmServerTypeDefinitionsNamespace = "http://melvonor.example/UA/EPM/EpmServer/types";

        /// <summary>
        /// General types
        /// </summary>
        public static EpmNodeId ByteStringDataType { get { return new EpmNodeId(15); } }

        /// <summary>
        /// General types
        /// </summary>
        public static EpmNodeId DoubleDataType { get { return new EpmNodeId(11); } }

        #region EpmServer Object - Methods
        /// <summary>
        /// Declaration order does not follow the numbers (180, 190, then 179), and no member
        /// depends on another, so entries can be reordered or regrouped without changing any value.
        /// </summary>
        public static EpmNodeId BrowseServerDirectoriesMethod { get { return new EpmNodeId(180); } }
        public static EpmNodeId ChangeBackupScheduleTypeMethod { get { return new EpmNodeId(190); } }
        /// <summary>
        /// To name a method by its parent instead of by number, EpmMethodNodeId joins the parent's
        /// Identifier, the text /method: and the method name; for example, new
        /// EpmMethodNodeId(EpmNodeIds.ServerBackupObject, "Run").Identifier is ServerBackupObject's
        /// Identifier followed by /method:Run.
        /// </summary>
        public static EpmNodeId ExecuteBackupMethod { get { return new EpmNodeId(179); } }

        /// <summary>
        /// The numeric form needs no name, whereas EpmMethodNodeId throws ArgumentNullException
        /// when its method name is null or empty.
        /// </summary>
        public static EpmNodeId ExecuteArchiveBackupMethod { get { return new EpmNodeId(227); } }

        /// <summary>
        /// Nothing in this class checks the numbers, so whatever literal is written is passed
        /// straight to the EpmNodeId constructor on every read.
        /// </summary>
        public static EpmNodeId ScreenFolderCreateScreenMethod { get { return new EpmNodeId(229); } }
        public static EpmNodeId ScreenFolderRemoveScreenMethod { get { return new EpmNodeId(230); } }
        public static EpmNodeId ScreenSetXamlMethod { get { return new EpmNodeId(234); } }
         #endregion

        #region  EpmServer Object - Events
        /// <summary>
        /// Base type for EpmServer Event Types
        /// </summary>
        public static EpmNodeId EpmTriggerEventType { get { return new EpmNodeId(324); } }

        /// <summary>
        /// EpmReferenceDescription.TypeDefinition is an EpmNodeId?, so a returned reference that
        /// lacks a type definition has no value to compare with event type ids such as these until
        /// HasValue is checked.
        /// </summary>
        public static EpmNodeId NotificationEventType { get { return new EpmNodeId(341); } }
        public static EpmNodeId DataChangeNotificationEventType { get { return new EpmNodeId(342); } }
        public static EpmNodeId EventNotificationEventType { get { return new EpmNodeId(349); } }

        public static EpmNodeId CollectorFailOverExecutedEventType { get { return new EpmNodeId(323); } }
        public static EpmNodeId MachineStateChangedEventType { get { return new EpmNodeId(374); } }

        /// <summary>
        /// The Strategies Events
        /// </summary>
        public static EpmNodeId PeriodEventType { get { return new EpmNodeId(426); } }
        /// <summary>
        /// Values within a region are not sequential, for instance 426, 446, 416 and 435 here; this
        /// class looks nothing up by position or by arithmetic on the numbers, only by property
        /// name.
        /// </summary>
        public static EpmNodeId ScheduleEventType { get { return new EpmNodeId(446); } }
        public static EpmNodeId FilteredEventType { get { return new EpmNodeId(416); } }
        public static EpmNodeId FilteredAcknowledgeableEventType { get { return new EpmNodeId(435); } }


        /// <summary>
        /// Base Non Acknowledgeable Event Type
        /// </summary>
        public static EpmNodeId EpmConditionEventType { get { return new EpmNodeId(419); } }

        /// <summary>
        /// Base Acknowledgeable Event Type
        /// </summary>
        public static EpmNodeId EpmAcknowledgeableConditionEventType { get { return new EpmNodeId(439); } }

        /// <summary>
        /// Base User Change Type
        /// </summary>
        public static EpmNodeId SecurityUserChangedEvent { get { return new EpmNodeId(464); } }

        /// <summary>
        /// Base Group Change Event
        /// </summary>
        public static EpmNodeId SecurityGroupChangedEvent { get { return new EpmNodeId(465); } }
        #endregion

        #region  EpmServer Object - Aggregate functions
        // Used with temporal aggregation
        public static EpmNodeId AggregateFunctionTrendObject { get { return new EpmNodeId(245); } }

        // Used with statistical aggregation
        public static EpmNodeId AggregateFunctionPercentInStateZeroObject { get { return new EpmNodeId(270); } }
        /// <summary>
        /// Reading this property twice builds two separate EpmNodeId values; whether they compare
        /// equal is decided by EpmNodeId's own equality, not by this class.
        /// </summary>
        public static EpmNodeId AggregateFunctionPercentInStateOneObject { get { return new EpmNodeId(271); } }
        #endregion

        #region EpmServer Object - Archives
        // Archive Backup - Type
        public static EpmNodeId ArchiveBackupObject { get { return new EpmNodeId(224); } }
        // Archive Backup - Schedule 
        public static EpmNodeId ArchiveBackupScheduleObject { get { return new EpmNodeId(225); } }
        // Archive Backup - Schedule Daily Frequency
        public static EpmNodeId ArchiveBackupScheduleDailyFrequencyObject { get { return new EpmNodeId(226); } }

        // Archive - config object

        /// <summary>
        /// This node have some properties that control how the archive manager perform
        /// some tasks
        /// </summary>
        public static EpmNodeId ArchiveConfigObject { get { return new EpmNodeId(125); } }
        /// <summary>
        /// A property of one of these objects can be named with EpmPropertyNodeId, whose Identifier
        /// is the parent's Identifier, a slash and the property name; for a property called Size,
        /// that is ArchiveFolderObject's Identifier followed by /Size.
        /// </summary>
        public static EpmNodeId ArchiveFolderObject { get { return new EpmNodeId(121); } }
        public static EpmNodeId CurrentArchiveObject { get { return new EpmNodeId(147); } }

        #endregion

        #region EpmServer Object - Collectors
        /// <summary>
        /// new EpmBrowseDescription(EpmNodeIds.DataFolderObject) browses this node Forward with
        /// NodeClassMask 0 and ResultMask (int)EpmBrowseResultMasks.All. That constructor sets only
        /// those four members, so ReferenceTypeId stays null and IncludeSubtypes stays false.
        /// </summary>
        public static EpmNodeId DataFolderObject { get { return new EpmNodeId(139); } }
        public static EpmNodeId DataTagObject { get { return new EpmNodeId(141); } }
        public static EpmNodeId MachineFolderObject { get { return new EpmNodeId(134); } }
        public static EpmNodeId CollectorFolderObject { get { return new EpmNodeId(97); } }
        public static EpmNodeId TagFolderObject { get { return new EpmNodeId(274); } }
        #endregion

        #region EpmServer Object - Models
        /// <summary>
        /// Returns the ModelFolder node id
        /// </summary>
        public static EpmNodeId ModelsManagerObject { get { return new EpmNodeId(101); } }
        public static EpmNodeId ContextualModelObject { get { return new EpmNodeId(251); } }
        public static EpmNodeId MelvonorDataModelObject { get { return new EpmNodeId(519); } }
        public static EpmNodeId EpmModelObject { get { return new EpmNodeId(463); } }
        #endregion

        #region EpmServer Object - Queries
        public static EpmNodeId DatasetFolderObject { get { return new EpmNodeId(100); } }
        #endregion

        #region EpmServer Object - Screens
        /// <summary>
        /// Browsing a folder id like this one yields an EpmBrowseResult, whose References
        /// collection is created empty by its constructor, so a node with no references gives an
        /// empty list rather than null.
        /// </summary>
        public static EpmNodeId ScreensFolderObject { get { return new EpmNodeId(119); } }
         #endregion

        #region EpmServer Object - Security
        public static EpmNodeId SecurityFolderObject { get { return new EpmNodeId(98); } }
        public static EpmNodeId GroupFolderObject { get { return new EpmNodeId(103); } }
        public static EpmNodeId UserFolderObject { get { return new EpmNodeId(102); } }
        #endregion

        #region EpmServer Object - Search
        public static EpmNodeId SearchManagerObject { get { return new EpmNodeId(238); } }
        #endregion

        #region EpmServer Object - Server Management
        public static EpmNodeId ServerManagementObject { get { return new EpmNodeId(243); } }
        #endregion

        #region EpmServer Object - Databases
        /// <summary>
        /// An EpmReadValueId names a read by setting NodeId to an id such as this one and adding
        /// entries to AttributesToRead. That collection is created empty by the constructor and has
        /// a private setter, so callers add to it rather than replace it.
        /// </summary>
        public static EpmNodeId DatabaseConfigObject { get { return new EpmNodeId(259); } }
        #endregion

        #region EpmServer Object - Server Backup
        public static EpmNodeId ServerBackupObject { get { return new EpmNodeId(181); } }
        public static EpmNodeId ServerBackupScheduleObject { get { return new EpmNodeId(185); } }
        public static EpmNodeId ServerBackupScheduleDailyFrequencyObject { get { return new EpmNodeId(173); } }

        public static EpmNodeId ServerBackupStatsObject { get { return new EpmNodeId(177); } }
        #endregion

        #region EpmServer Object - Temporal Aggregators
        public static EpmNodeId StorageSetFolderObject { get { return new EpmNodeId(152); } }
        #endregion

        #region EpmServer Object - Expressions
        public static EpmNodeId DependencyPropertyManagerObject { get { return new EpmNodeId(263); } }
        #endregion

        #region EpmServer Object - Variables
        public static EpmNodeId ExpressionVariablesFolder { get { return new EpmNodeId(285); } } 
        public static EpmNodeId ExpressionVariablesRuntimeStatistics { get { return new EpmNodeId(286); } }
        #endregion

        #region EpmServer Object - Scheduler
        public static EpmNodeId SchedulerRootFolder { get { return new EpmNodeId(302); } }
        #endregion

        #region EpmServer Object - Chart
        public static EpmNodeId ChartFolderObject { get { return new EpmNodeId(292); } }
        #endregion

        #region EpmServer Object - Diagnostic
        public static EpmNodeId DiagnosticNodesFolder { get { return new EpmNodeId(309); } }
        #endregion

        #region EpmServer Object - Redundance
        public static EpmNodeId RedundancyTriggerModeProperty { get { return new EpmNodeId(315); } }
        #endregion

        #region EpmServer Object - General

        /// <summary>
        /// Folder containing EpmServer Types
        /// </summary>
        public static EpmNodeId EpmTypesFolder { get { return new EpmNodeId(328); } }
        /// <summary>
        /// EpmMethodNodeId and EpmPropertyNodeId built on these ids compare, hash and test equality
        /// on the joined Identifier while ignoring case, so two ids whose names differ only in
        /// letter case are treated as equal.
        /// </summary>
        public static EpmNodeId NotificationFolder { get { return new EpmNodeId(332); } }

        public static EpmNodeId EmailNotification { get { return new EpmNodeId(351); } }
        public static EpmNodeId EmailConfiguration { get { return new EpmNodeId(358); } }


        public static EpmNodeId ServerNotification_EnteredDemoMode { get { return new EpmNodeId(366); } }
        public static EpmNodeId ServerNotification_DatabaseIsOffline { get { return new EpmNodeId(367); } }
        public static EpmNodeId ServerNotification_SessionLicensesIsLow { get { return new EpmNodeId(368); } }
        public static EpmNodeId ServerNotification_ServerBackupDone { get { return new EpmNodeId(369); } }
        public static EpmNodeId ServerNotification_InterfaceFailOverExecuted { get { return new EpmNodeId(372); } }
        public static EpmNodeId ServerNotification_InterfaceServerDisconnected { get { return new EpmNodeId(373); } }

        public static EpmNodeId ServerNotification_TestMessage { get { return new EpmNodeId(325); } }

        /// <summary>
        /// Dashboard Folder
        /// </summary>
        public static EpmNodeId PortalDashboardFolderObject { get { return new EpmNodeId(384); } }

        /// <summary>
        /// Query Folder
        /// </summary>
        public static EpmNodeId PortalQueryFolderObject { get { return new EpmNodeId(385); } }

        /// <summary>
        /// Authorization manager
        /// </summary>
        public static EpmNodeId AuthorizationManager { get { return new EpmNodeId(387); } }


        /// <summary>
        /// Test Messages
        /// </summary>
        public static EpmNodeId EpmServerDataChangeNotificationType_Notification { get { return new EpmNodeId(391); } }
        public static EpmNodeId EpmServerEventNotificationType_Notification { get { return new EpmNodeId(392); } }

        /// <summary>
        /// Messages
        /// </summary>
        public static EpmNodeId EpmDataChangeNotificationType_Notification { get { return new EpmNodeId(393); } }
        public static EpmNodeId EpmEventNotificationType_Notification { get { return new EpmNodeId(394); } }
        #endregion

        #region EpmServer Object - EpmEvents.xml
        public static EpmNodeId EventConfigurationType { get { return new EpmNodeId(424); } }
        public static EpmNodeId PeriodEventConfigurationType { get { return new EpmNodeId(425); } }
        public static EpmNodeId ScheduleEventConfigurationType { get { return new EpmNodeId(445); } }
        #endregion

        #region EpmServer Object - Epm Root node id
        /// <summary>
        /// The literal 2253 lies far above the others, which shows that the class imposes no range
        /// or contiguity on the numbers it hands out.
        /// </summary>
        public static EpmNodeId EpmServerObject { get { return new EpmNodeId(2253); } }
        #endregion

        #region EpmServer Object - EpmModel.xml
        public static EpmNodeId UserTypeManager { get { return new EpmNodeId(518); } }
        #endregion

        #region Epm Event Folders

        /// <summary>
        /// Shared Events
        /// </summary>
        public static EpmNodeId EventFolder { get { return new EpmNodeId(420); } }

        /// <summary>
        /// Strategy Events
        /// </summary>
        public static EpmNodeId PeriodEventFolder { get { return new EpmNodeId(432); } }
        public static EpmNodeId ScheduleEventFolder { get { return new EpmNodeId(444); } }
        #endregion

        #region  Filtered Event Folders
        public static EpmNodeId FilteredEventFolder { get { return new EpmNodeId(433); } }
        public static EpmNodeId FilteredAcknowledgeableEventFolder { get { return new EpmNodeId(438); } }

        public static EpmNodeId FilteredEventConfigurationType { get { return new EpmNodeId(417); } }
        public static EpmNodeId FilteredAcknowledgeableEventConfigurationType { get { return new EpmNodeId(437); } }
        #endregion

        #region EpmServer Module - Base Types
        public static EpmNodeId EpmBaseObjectType { get { return new EpmNodeId(326); } }
        #endregion

        #region Archives module types
        /// <summary>
        /// Type ids such as these fit EpmReferenceDescription.TypeDefinition and the typeDefinition
        /// argument of its constructor, both EpmNodeId?, through the implicit conversion from a
        /// value type to its nullable form.
        /// </summary>
        public static EpmNodeId ArchiveConfigType { get { return new EpmNodeId(124); } }
        public static EpmNodeId ArchiveFolderType { get { return new EpmNodeId(122); } }
        public static EpmNodeId ArchiveType { get { return new EpmNodeId(123); } }
        
        public static EpmNodeId CurrentArchiveType { get { return new EpmNodeId(145); } }
        #endregion 

        #region Collectors module

        public static EpmNodeId DataFolderType { get { return new EpmNodeId(140); } }
        public static EpmNodeId MachineFolderType { get { return new EpmNodeId(135); } }
        public static EpmNodeId MachineType { get { return new EpmNodeId(136); } }
        
        public static EpmNodeId CollectorType { get { return new EpmNodeId(93); } }
        public static EpmNodeId CollectorFolderType { get { return new EpmNodeId(275); } }
        public static EpmNodeId TagFolderType { get { return new EpmNodeId(276); } }
        #endregion 

        #region MelvonorDataModels module types
        public static EpmNodeId ModelNodeType { get { return new EpmNodeId(252); } }
        public static EpmNodeId ModelFolderType { get { return new EpmNodeId(255); } }
        #endregion

        #region Queries module
        public static EpmNodeId QueryType { get { return new EpmNodeId(115); } }
        #endregion

        #region Screens module
        public static EpmNodeId ScreensFolderType { get { return new EpmNodeId(118); } }
        public static EpmNodeId ScreenType { get { return new EpmNodeId(120); } }
        public static EpmNodeId ScreenContentType { get { return new EpmNodeId(231); } }

        #endregion 

        #region Security module
        public static EpmNodeId SecurityFolderType { get { return new EpmNodeId(138); } }

        public static EpmNodeId UserFolderType { get { return new EpmNodeId(106); } }
        public static EpmNodeId UserType { get { return new EpmNodeId(116); } }
        public static EpmNodeId GroupFolderType { get { return new EpmNodeId(107); } }
        public static EpmNodeId GroupType { get { return new EpmNodeId(117); } }
        #endregion 

        #region StorageManager types
        /// <summary>
        /// EpmNodeId is used as a nullable value type elsewhere in this library, so it is a struct,
        /// and each read of a property here gives the caller its own copy to store or pass on.
        /// </summary>
        public static EpmNodeId StorageSetFolderType { get { return new EpmNodeId(154); } }
        public static EpmNodeId StorageSetType { get { return new EpmNodeId(155); } }

        public static EpmNodeId ScheduleType { get { return new EpmNodeId(169); } }

        public static EpmNodeId DailyScheduleType { get { return new EpmNodeId(170); } }
        public static EpmNodeId WeeklyScheduleType { get { return new EpmNodeId(167); } }
        public static EpmNodeId MonthlyScheduleType { get { return new EpmNodeId(168); } }

        #endregion

        #region Search Types
        public static EpmNodeId SearchManagerType { get { return new EpmNodeId(239); } }
        #endregion

        #region Expression Types
        public static EpmNodeId DependencyPropertyManagerType { get { return new EpmNodeId(269); } }
        #endregion

        #region Expression Variables 
        public static EpmNodeId ExpressionVariablesFolderType { get { return new EpmNodeId(287); } }
         #endregion

        #region Scheduler Types
        public static EpmNodeId SchedulerType { get { return new EpmNodeId(304); } }
        public static EpmNodeId SchedulerRootFolderType { get { return new EpmNodeId(303); } }
        public static EpmNodeId ResourceType { get { return new EpmNodeId(294); } }
        public static EpmNodeId ServerSchedulerMessageEventType { get { return new EpmNodeId(311); } }
        #endregion

        #region Epm Notification Type
        public static EpmNodeId NotificationType { get { return new EpmNodeId(329); } }
        public static EpmNodeId DataChangeNotificationType { get { return new EpmNodeId(340); } }
        public static EpmNodeId EventNotificationType { get { return new EpmNodeId(347); } }
         #endregion

        #region Notification Folder
        public static EpmNodeId NotificationFolderType { get { return new EpmNodeId(331); } }
        #endregion

        #region Email Configuration
        public static EpmNodeId EmailConfigurationType { get { return new EpmNodeId(359); } }
        #endregion

        #region Epm Server Management
        public static EpmNodeId EpmServerManagementType { get { return new EpmNodeId(242); } }
        #endregion

        #region Epm License Manager
        public static EpmNodeId EpmLicenseManagerType { get { return new EpmNodeId(246); } }
        #endregion

        #region EpmServer Backup Types
        public static EpmNodeId EpmArchiveBackupType { get { return new EpmNodeId(228); } }

        public static EpmNodeId EpmServerBackupType { get { return new EpmNodeId(171); } }
        #endregion

        #region Epm Databases Management
        public static EpmNodeId EpmDatabaseConfigurationType { get { return new EpmNodeId(258); } }

        public static EpmNodeId EpmDatabaseLogicalDiskType { get { return new EpmNodeId(261); } }
        #endregion

        /// <summary>
        /// This entry sits outside any region, which changes nothing about how it is compiled or
        /// read.
        /// </summary>
        public static EpmNodeId EpmBaseUserType { get { return new EpmNodeId(521); } }

        #region Common types
        public static EpmNodeId EpmBaseDataVariableType { get { return new EpmNodeId(327); } }

        /// <summary>
        /// CommRule
        /// </summary>
        public static EpmNodeId TagType { get { return new EpmNodeId(94); } }

        /// <summary>
        /// VarECMData &amp; VarUsrEx1-6
        /// </summary>
        public static EpmNodeId ExpressionVariableType { get { return new EpmNodeId(289); } }

        /// <summary>
        /// VarLive
        /// </summary>
        public static EpmNodeId DataTagType { get { return new EpmNodeId(142); } }
        #endregion

        #region Archives Reference Types
        public static EpmNodeId HasArchiveReference { get { return new EpmNodeId(125); } }
        public static EpmNodeId HasArchiveConfigReference { get { return new EpmNodeId(126); } }
        public static EpmNodeId HasCurrentArchiveReference { get { return new EpmNodeId(146); } }
        #endregion

        #region Collectors Reference Types
        /// <summary>
        /// To follow only one kind of reference, pass an id such as this one as referenceTypeId to
        /// the six-argument EpmBrowseDescription constructor; the EpmNodeId converts implicitly to
        /// the EpmNodeId? that the constructor expects.
        /// </summary>
        public static EpmNodeId HasDataTagReference { get { return new EpmNodeId(143); } }
        public static EpmNodeId HasMachineReference { get { return new EpmNodeId(111);} }
        /// <summary>
        /// Collector (Device) Folder -> Collector (Device)
        /// </summary>
        public static EpmNodeId HasCollectorReference { get { return new EpmNodeId(95); } }

        /// <summary>
        /// Collector (Device) -> Tag
        /// </summary>
        public static EpmNodeId HasTagReference { get { return new EpmNodeId(96); } }
        #endregion

        #region Queries Reference Types
        public static EpmNodeId HasQueryReference { get { return new EpmNodeId(112); } }
        #endregion

        #region Security Reference Types
        public static EpmNodeId HasUserReference { get { return new EpmNodeId(113); } }
        public static EpmNodeId HasGroupReference { get { return new EpmNodeId(114); } }
        #endregion

        #region StorageManager Reference Types
        /// <summary>
        /// When references come back, EpmReferenceDescription.ToString writes ReferenceTypeId,
        /// NodeId, BrowseName, DisplayName, NodeClass and TypeDefinition as Name=value; pairs and
        /// prints null for each unset one, which makes it easy to see in a trace which of these ids
        /// were returned.
        /// </summary>
        public static EpmNodeId HasStorageSetReference { get { return new EpmNodeId(153); } }
        #endregion

        #region ScreenManager Reference Types
        public static EpmNodeId HasScreenReference { get { return new EpmNodeId(232); } }
        public static EpmNodeId HasScreenContentReference { get { return new EpmNodeId(233); } }
        #endregion

        #region DataModels Reference Types
        public static EpmNodeId HasModelNodesReference { get { return new EpmNodeId(253); } }
        #endregion

        #region Epm Databases Reference Types
        public static EpmNodeId HasDatabaseConfig { get { return new EpmNodeId(260); } }

        public static EpmNodeId HasLogicalDisks { get { return new EpmNodeId(262); } }
        #endregion

        #region Epm Notification Reference Type
        public static EpmNodeId HasNotification { get { return new EpmNodeId(357); } }
        /// <summary>
        /// Nothing in the value marks an id as a reference type rather than an object or a type;
        /// the distinction exists here only in the property name and the region around it.
        /// </summary>
        public static EpmNodeId Notifies { get { return new EpmNodeId(364); } }
        #endregion
        /// <summary>
        /// Gets the collector instance of 
        /// the storage manager
        /// </summary>
        public static EpmNodeId StorageManagerCollector { get { return new EpmNodeId(182);} }
    }
}
