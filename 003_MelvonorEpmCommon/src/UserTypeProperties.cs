namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of <see cref="UserTypeBaseType"/> and its subtypes.
    /// </summary>
    public static class UserTypeProperties
    {
        /// <summary>
        /// Ids 500 to 509 are shared by the user type classes; 504 to 506 are declared in the other
        /// two classes.
        /// </summary>
        public const int Name = 500;

        public const int AliasPropertyDefinitions = 501;

        public const int Icon = 502;

        public const int RetentivePropertyDefinitions = 503;

        public const int ObjectPropertyDefinitions = 507;

        public const int PlaceHoldersPropertyDefinitions = 508;

        public const int IsPlaceHolder = 509;
    }
}
