/*
 * Numeric ids of reference types that link nodes, grouped by the manager each belongs to. The
 * values are explicit and sparse, so a member keeps its number whatever its position in the list.
 */
using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Reference types.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum EpmReferenceType
    {
        #region Generic

        /// <summary>
        /// No member is zero, so default(EpmReferenceType) is not a named value and should be
        /// checked for before use.
        /// </summary>
        HasCollectors = 95,

        HasTags = 96,

        #endregion

        #region UserManager

        HasMachines = 111,

        HasQueries = 112,

        HasUsers = 113,

        HasGroups = 114,

        #endregion

        #region Archive Manager

        HasArchives = 125,

        HasArchiveConfig = 126,

        #endregion

        #region StorageManager

        HasDataTags = 143,

        HasCurrentArchive = 146,

        HasStorageSet = 153,

        #endregion

        #region Screens

        HasScreen = 232,

        HasScreenContent = 233,

        #endregion

        #region ModelManager

        HasModelNodes = 253,

        #endregion

        #region RetentiveManager

        HasDatabaseConfig = 260,

        HasLogicalDisks = 262,

        #endregion

        #region RedundancyManager

        HasSecondaryCollectors = 320,

        #endregion

        #region EventManager

        HasNotification = 357,

        Notifies = 364,

        #endregion
    }
}
