namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the UserChanged event operation types.
    /// </summary>
    public enum UserChangedOperationType
    {
        /// <summary>
        /// Operation kinds carried by UserChanged events.
        /// </summary>
        Add = 0,

        Delete = 1,

        Update = 2,
    }
}
