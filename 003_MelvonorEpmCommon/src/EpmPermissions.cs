/*
 * Defines permission bits as a flags enum, plus named profiles that OR those bits into preset
 * roles. Each profile starts from DataObjectsRead and DataObjectsWrite and adds more bits. A
 * stored permission value is therefore a plain integer mask, and a caller tests a right with (mask
 * & flag) == flag.
 */
using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The profiles are const, so their values are compiled into calling assemblies, and changing
    /// one here needs those callers rebuilt.
    /// </summary>
    public static class EpmPermissionProfiles
    {
        /// <summary>
        /// ViewOnly is the single bit 1, and ViewAndWrite adds bit 2 to give 3.
        /// </summary>
        public const EpmPermissions ViewOnly = EpmPermissions.DataObjectsRead;

        public const EpmPermissions ViewAndWrite = EpmPermissions.DataObjectsRead |
                                                   EpmPermissions.DataObjectsWrite;

        /// <summary>
        /// Basic adds ServerAnalysisReadWrite: 1 | 2 | 256 = 259.
        /// </summary>
        public const EpmPermissions Basic = EpmPermissions.DataObjectsRead |
                                            EpmPermissions.DataObjectsWrite |
                                            EpmPermissions.ServerAnalysisReadWrite;

        /// <summary>
        /// Advanced sets bits 0 to 3, 7, 8 and 9: 1+2+4+8+128+256+512 = 911.
        /// </summary>
        public const EpmPermissions Advanced = EpmPermissions.DataObjectsRead |
                                               EpmPermissions.DataObjectsWrite |
                                               EpmPermissions.DataObjects |
                                               EpmPermissions.StorageSets |
                                               EpmPermissions.ContextualModelWrite |
                                               EpmPermissions.ServerAnalysisReadWrite |
                                               EpmPermissions.Events;

        /// <summary>
        /// Same as Advanced except that InterfaceServers (32) replaces StorageSets (8), giving 935.
        /// </summary>
        public const EpmPermissions InterfaceServer = EpmPermissions.DataObjectsRead |
                                                      EpmPermissions.DataObjectsWrite |
                                                      EpmPermissions.DataObjects |
                                                      EpmPermissions.InterfaceServers |
                                                      EpmPermissions.ContextualModelWrite |
                                                      EpmPermissions.ServerAnalysisReadWrite |
                                                      EpmPermissions.Events;

        /// <summary>
        /// Administrator sets all ten single-bit flags, bits 0 through 9, giving 1023.
        /// </summary>
        public const EpmPermissions Administrator = EpmPermissions.DataObjectsRead |
                                                    EpmPermissions.DataObjectsWrite |
                                                    EpmPermissions.DataObjects |
                                                    EpmPermissions.StorageSets |
                                                    EpmPermissions.UsersAndGroups |
                                                    EpmPermissions.InterfaceServers |
                                                    EpmPermissions.ArchivesAndManagement |
                                                    EpmPermissions.ContextualModelWrite |
                                                    EpmPermissions.ServerAnalysisReadWrite |
                                                    EpmPermissions.Events;
    }

    /// <summary>
    /// Each member after None is one distinct bit, so members combine without overlap and None (0)
    /// means no rights.
    /// </summary>
    [Flags]
    public enum EpmPermissions
    {
        None = 0,

        DataObjectsRead = (1 << 0),

        DataObjectsWrite = (1 << 1),

        DataObjects = (1 << 2),

        StorageSets = (1 << 3),

        UsersAndGroups = (1 << 4),

        InterfaceServers = (1 << 5),

        ArchivesAndManagement = (1 << 6),

        ContextualModelWrite = (1 << 7),

        ServerAnalysisReadWrite = (1 << 8),

        Events = (1 << 9),

        /// <summary>
        /// All ORs the nine flags from DataObjectsRead to ServerAnalysisReadWrite, which gives
        /// 0x1FF (511).
        /// </summary>
        All = DataObjectsRead |
              DataObjectsWrite |
              DataObjects |
              StorageSets |
              UsersAndGroups |
              InterfaceServers |
              ArchivesAndManagement |
              ContextualModelWrite |
              ServerAnalysisReadWrite
    }
}
