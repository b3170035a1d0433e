namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of <see cref="UserObjectType"/> and its subtypes.
    /// </summary>
    public static class UserObjectProperties
    {
        /// <summary>
        /// Property id of the alias sources on a user object.
        /// </summary>
        public const int AliasPropertySources = 504;

        /// <summary>
        /// Property id of the retentive property values on a user object.
        /// </summary>
        public const int RetentivePropertyValue = 505;
    }
}
