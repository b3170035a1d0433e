using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Exposes Epm permissions management for permission groups.
    /// </summary>
    public interface IPermissionGroup
    {
        /// <summary>
        /// Gets or sets the permission group's name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the permission group's description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Returns the permissions contained in this permission group.
        /// </summary>
        IPermissionEntity[] GetPermissions();

        /// <summary>
        /// Retrieves information about this permission group.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        PermissionGroupData GetPermissionGroupData();

        /// <summary>
        /// Alias of the permission group, written in the same form as the aliases passed to
        /// IObjectWithPermissions.SetPermission.
        /// </summary>
        string PermissionAlias { get; set; }
    }
}
