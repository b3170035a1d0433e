namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Exposes Epm permissions management for objects with security via permissions.
    /// </summary>
    public interface IObjectWithPermissions
    {
        /// <summary>
        /// Assigns permissions to this object.
        /// </summary>
        /// <param name="permissionAlias">
        /// Permission alias created in Epm. Example: "TestCollection.Edit" (without the quotes).
        /// </param>
        /// <param name="allow">
        /// When true, allows the user or group specified to change the permissions of this object to others.
        /// </param>
        /// <param name="deny">
        /// When true, keeps the user or group sppecified from changing the permissions of this object to others, even when inherited.
        /// </param>
        void SetPermission(string permissionAlias, bool allow, bool deny);

        /// <summary>
        /// Retrieves the permissions associated with this object.
        /// </summary>
        IPermissionEntity[] GetPermissions();
    }
}
