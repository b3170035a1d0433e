namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Result of a property edit. Zero means success.
    /// </summary>
    public enum PropertyManagerError
    {
        /// Edit operation is successful.
        Success = 0,

        /// Invalid request, the requested value is not applicable of this attribute or the attribute do not exists in the current node type.
        InvalidProperty = 1,

        /// Cannot write to the SystemDatabase.
        DatabaseError = 2,
    }
}
