/*
 * Numeric node ids of standard OPC UA object types in the base namespace: the folder type and the
 * audit event types. These values are fixed ids, not sequential codes, so each must keep its exact
 * number.
 */
namespace Melvonor.Epm.Common
{
    public static class OpcUAObjectType
    {
        #region Folders

        public const int FolderType = 61;

        #endregion

        #region Security

        /// <summary>
        /// AuditEventType is the base of the audit types that follow. They are listed by area, not
        /// by id, so for example 3019 comes before 3012.
        /// </summary>
        public const int AuditEventType = 2052;

        public const int AuditActivateSessionEventType = 2075;

        public const int AuditHistoryAtTimeDeleteEventType = 3019;

        public const int AuditHistoryDeleteEventType = 3012;

        public const int AuditHistoryEventDeleteEventType = 3022;

        public const int AuditHistoryEventUpdateEventType = 2999;

        public const int AuditHistoryRawModifyDeleteEventType = 3014;

        public const int AuditHistoryUpdateEventType = 2104;

        public const int AuditHistoryValueUpdateEventType = 3006;

        public const int AuditNodeManagementEventType = 2090;

        public const int AuditAddNodesEventType = 2091;

        public const int AuditDeleteNodesEventType = 2093;

        public const int AuditOpenSecureChannelEventType = 2060;

        public const int AuditSecurityEventType = 2058;

        public const int AuditSessionEventType = 2069;

        public const int AuditUpdateEventType = 2099;

        public const int AuditUpdateMethodEventType = 2127;

        public const int AuditUpdateStateEventType = 2315;

        public const int AuditUrlMismatchEventType = 2748;

        /// <summary>
        /// AuditWriteUpdateEventType (2100) sits next to AuditUpdateEventType (2099) in numbering,
        /// but here it comes last in the list.
        /// </summary>
        public const int AuditWriteUpdateEventType = 2100;

        #endregion
    }
}
