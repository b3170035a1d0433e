using System.Diagnostics.CodeAnalysis;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Exposes Epm permissions management for groups.
    /// </summary>
    public interface IGroup : IObjectWithPermissions
    {
        /// <summary>
        /// Retrieve the group's NodeId in the Epm.
        /// </summary>
        EpmNodeId? Identity { get; }

        /// <summary>
        /// Gets or sets the group's name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the group's description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Saves the locally made changes to the server.
        /// </summary>
        void Save();

        /// <summary>
        /// Deletes the group from the server.
        /// </summary>
        void Delete();

        /// <summary>
        /// Adds an user to this group.
        /// </summary>
        /// <param name="userId">
        /// </param>
        void AddUser(EpmNodeId userId);

        /// <summary>
        /// Removes an user from this group.
        /// </summary>
        /// <param name="userId">
        /// </param>
        void RemoveUser(EpmNodeId userId);

        /// <summary>
        /// Associates a group to this group.
        /// </summary>
        /// <param name="groupId">
        /// </param>
        void AddGroup(EpmNodeId groupId);

        /// <summary>
        /// Removes an associated group from this group.
        /// </summary>
        /// <param name="groupId">
        /// </param>
        void RemoveGroup(EpmNodeId groupId);

        /// <summary>
        /// Returns the list of users that belongs to this group.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UserIdentityCollection GetUsers();

        /// <summary>
        /// Returns the list of groups that belongs to this group.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        GroupIdentityCollection GetGroups();

        /// <summary>
        /// Retrieves information about this group.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        GroupData GetGroupData();
    }
}
