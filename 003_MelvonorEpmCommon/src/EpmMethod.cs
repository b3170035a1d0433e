/*
 * Gives each remote EPM operation a fixed integer id as a public const, grouped into nested
 * classes named after the object kind the operation belongs to, so callers write, for example,
 * EpmMethod.SecurityFolder.AddUser to get 191. Because these are const fields, their values are
 * compiled into every assembly that uses them, so changing a number here only takes effect after
 * those callers are rebuilt. Most groups are static classes. The backup ids instead use a small
 * class hierarchy, so shared ids can be reached through either derived class name. Ids are not
 * unique across groups: UserObject and UserTypeManager both use 516 and 517, so a bare number does
 * not identify its group.
 */
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
	/// <summary>
	/// Numeric identifiers of EPM methods.
	/// </summary>
	public static class EpmMethod
	{
		/// <summary>
		/// Abstract base whose constants are inherited by ServerBackup and ArchiveBackup, so
		/// ServerBackup.Execute and ArchiveBackup.Execute both resolve to 179.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public abstract class Backup
		{

			public const int Execute = 179;
			public const int ChangeBackupScheduleType = 190; // Previous Backup CancelBackup 190
			public const int ApplyChanges = 203;            // (UserObject)

			/// <summary>
			/// A protected constructor allows the derived classes to chain to it, while the
			/// abstract modifier still prevents creating a Backup directly.
			/// </summary>
			protected Backup() { }
		}

		/// <summary>
		/// Adds GetDatabasePath to the three inherited backup ids.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public sealed class ServerBackup : Backup
		{
			public const int GetDatabasePath = 180;

			/// <summary>
			/// The private constructor, together with sealed, means this class serves only as a
			/// holder for constants and can never be instantiated.
			/// </summary>
			private ServerBackup() { }
		}

		/// <summary>
		/// Adds ExecuteArchiveBackup to the inherited ids. Backup.ApplyChanges (203) still applies
		/// here.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public sealed class ArchiveBackup : Backup
		{
			public const int ExecuteArchiveBackup = 227;
			private ArchiveBackup() { }
		}

		// Not user object
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ArchiveConfig
		{
			/// <summary>
			/// ApplyChanges has a different value in each group (203, 205, 204, 206 and others), so
			/// the class qualifier is what selects the correct id.
			/// </summary>
			public const int ApplyChanges = 205;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ArchivesFolder
		{
			public const int SetMaxSize = 272;
			public const int CloseArchive = 273;
			public const int DetachArchive = 313; // 14/05/2007 - EPM 3.9
			public const int AttachArchive = 314; // 14/05/2007 - EPM 3.9
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class AuthorizationManager
		{
			public const int RetrievePermissions = 388;	//Old Id: 97
			public const int RetrieveGroups = 389;		//Old Id: 98
			public const int ValidatePassword = 390;	//Old Id: 99
			public const int ValidateDomainPassword = 461;	//EPM >= 3.15.25	// #2710
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Collector
		{
			public const int ApplyChanges = 221;
			public const int SendHistoricValues = 216;
			public const int SendRealTimeValues = 217;
			public const int GetTagsVersion = 218;
			public const int GetNextMessageId = 219;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class DataFolder
		{
			public const int CreateDataObject = 161;
			public const int CreateMultipleDataObjects = 162; // EPM 3.3.0 (29/04/2005)
			public const int RemoveDataObject = 163;
		}

		// Not user object
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class DataTag
		{
			public const int ApplyChanges = 204;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class DependencyPropertyManager
		{
			public const int GetValues = 264;
			// Esses métodos são obsoletos na versão 3.18.24.101
			// pois eram chamados no DataObject.get_Description/set_Description
			// que deixou de existir.
			// Ele foi substituido pelo GetInformation/UpdateInformation, ja
			// existentes e que usam o DepedencyPropertyManager mesmo.
			public const int GetValuesSetForPropertyObsolete = 265;

			// esse método está correto e é usado pelo DataObject.GetValuesInInformation
			// Foi renomeado e seu Id foi trocado de 265 para 284 pois
			// é possível que alguma versão intermediária de desenvolvimento
			// tenha acessado o método em questão (id 265), e renomear o método
			// sem mudar seu Id poderia gerar alguma incompatibilidade.
			// O id 265 foi incrementado pois era o último id utilizado na época.
			public const int GetValuesSetForProperty = 284;

			public const int SetValues = 266;

			public const int ClearValues = 267;
		}

		public static class EmailConfiguration
		{
			public const int ApplyChanges = 363;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class EmailNotification
		{
			public const int Register = 360;
			public const int Unregister = 362;
			public const int SendTestEmail = 365;
		}

		/// <summary>
		/// CA1716 is also suppressed here because Event is a keyword in Visual Basic.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Event")]
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Event
		{
			// este metodo permite alterar sources em 3.3.0, nao aceita alterar Enabled 
			public const int ApplyChanges = 421;
			public const int Enable = 422;
			public const int Disable = 423;
			public const int AddSources = 430;
			public const int RemoveSources = 431;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ExpressionVariable
		{
			public const int ApplyChanges = 281;
			public const int Start = 282;
			public const int Stop = 283;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ExpressionVariablesFolder
		{
			public const int ValidateExpression = 310;
			public const int IsDataObjectsOnInputNodes = 322;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Machine
		{
			public const int ApplyChanges = 222;
			public const int AuditMessage = 209;
			public const int EnumLocalServers = 210;
			public const int RemoveMachine = 211;
			public const int SendCollectorTransportMessages = 212;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class MachinesFolder
		{
			public const int RegisterMachine = 208;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ModelFolder
		{
			/// <summary>
			/// Ids within this group are not in numeric order, because they were assigned in
			/// separate blocks (159/160, 249/250, 507/508) rather than consecutively.
			/// </summary>
			public const int ApplyChanges = 257;

			// EPM 3.0.0
			public const int CreateFolders = 159;
			public const int RemoveFolders = 249;
			public const int AddChildren = 160;
			public const int RemoveChildren = 250;

			// 3.7.301
			public const int CreateObjects = 507;
			public const int RemoveObjects = 508;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ModelNode
		{
			public const int ApplyChanges = 256;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ModelsManager
		{
			public const int CreateModels = 158;
			public const int RemoveModels = 248;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Notification
		{
			public const int ApplyChanges = 330;
			public const int Enable = 338;
			public const int Disable = 339;
			public const int AddSources = 343;
			public const int RemoveSources = 348;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class QueriesFolder
		{
			public const int AddQuery = 187;
			public const int ModifyQuery = 188;
			public const int RemoveQuery = 189;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Resource
		{
			public const int ApplyChanges = 297;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Scheduler
		{
			public const int ApplyChanges = 305;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Screen
		{
			public const int SetXamlValue = 234;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ScreensFolder
		{
			public const int CreateScreen = 229;
			public const int RemoveScreen = 230;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class SearchManager
		{
			public const int QueryDeprecated = 235;
			public const int QueryNext = 236;
			public const int QueryCancel = 237;
			/// <summary>
			/// Query (321) and QueryDeprecated (235) are distinct ids, so a caller picks the
			/// processor by the id it sends. QueryNext and QueryCancel sit numerically next to the
			/// deprecated one.
			/// </summary>
			public const int Query = 321; // 2007/04/01 new trend query processor
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class SecurityFolder
		{
			public const int AddUser = 191;
			public const int RemoveUser = 192;
			public const int ModifyUser = 193;
			public const int AddGroup = 194;
			public const int RemoveGroup = 195;
			public const int ModifyGroup = 196;
			public const int AddUserToGroup = 197;
			public const int AddGroupToGroup = 198;
			public const int RemoveChildFromGroup = 199;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class ServerManagement
		{
			public const int ApplyChanges = 244;
			public const int BrowseDirectory = 312;
		}

		// Not user object
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class StorageSet
		{
			public const int Remove = 157;
			public const int AddReferences = 183;
			public const int RemoveReferences = 184;
			public const int ApplyChanges = 206;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class StorageSetFolder
		{
			public const int AddStorageSet = 156;
			public const int SetStorageConfiguration = 240;
			public const int GetStorageConfiguration = 241;
		}

		// Not user object
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class Tag
		{
			public const int ApplyChanges = 220;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class TagsFolder
		{
			public const int AddTags = 213;
			public const int ModifyTags = 214;
			public const int RemoveTags = 215;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class TransactionManager
		{
			/// <summary>
			/// Begin, Commit and Rollback take consecutive ids 148 to 150.
			/// </summary>
			public const int BeginTransactionMethod = 148;
			public const int CommitTransactionMethod = 149;
			public const int RollbackTransactionMethod = 150;
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class UserObject
		{
			// 2009/02/28 alias fields source as DataObjects
			public const int AddOrUpdateAliasPropertySources = 516; //3.7.0
			public const int GetAliasPropertySources = 517; //3.7.0
		}

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public static class UserTypeManager
		{
			/// <summary>
			/// Ids 509 to 517 are consecutive, and the group then jumps to 619 to 621 for the later
			/// members.
			/// </summary>
			public const int CreateMelvonorDataModelUserType = 509;
			public const int DeleteUserType = 510;
			public const int AddAliasProperties = 511;
			public const int AddRetentiveProperties = 512;
			public const int DeleteProperties = 513;
			public const int GetRetentivePropertyDefinitions = 514;
			public const int GetAliasPropertyDefinitions = 515;
			public const int AddObjectsProperties = 516;
			public const int GetObjectPropertyDefinitions = 517;
			public const int CreateUserType = 619;
			public const int AddPlaceHolderProperties = 620;
			public const int GetPlaceHolderPropertyDefinitions = 621;
		}
	}
}
