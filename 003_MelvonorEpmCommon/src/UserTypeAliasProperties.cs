namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of <see cref="UserTypeAliasType"/>.
    /// </summary>
    public static class UserTypeAliasProperties
    {
        /// <summary>
        /// Node id of the source that the alias points to.
        /// </summary>
        public const int SourceNodeId = 506;
    }
}
