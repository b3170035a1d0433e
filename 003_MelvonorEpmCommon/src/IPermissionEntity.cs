namespace Melvonor.Epm.Common
{
    /// <summary>
    /// One permission held by a user, a group or a permission group: its alias with its allow and
    /// deny flags.
    /// </summary>
    public interface IPermissionEntity
    {
        /// <summary>
        /// Permission alias created in Epm. Example: "TestCollection.Edit" (without the quotes).
        /// </summary>
        string PermissionAlias { get; }

        bool Allow { get; }

        bool Deny { get; }
    }
}
