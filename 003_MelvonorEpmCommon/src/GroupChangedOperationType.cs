namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the GroupChanged event operation types.
    /// </summary>
    public enum GroupChangedOperationType
    {
        /// <summary>
        /// A group was created.
        /// </summary>
        Add = 0,

        /// <summary>
        /// A group was deleted.
        /// </summary>
        Delete = 1,

        /// <summary>
        /// A group was updated.
        /// </summary>
        Update = 2,

        /// <summary>
        /// A group was added to other group.
        /// </summary>
        AddToGroup = 3,

        /// <summary>
        /// A group was removed from other group.
        /// </summary>
        DeleteFromGroup = 4
    }
}
