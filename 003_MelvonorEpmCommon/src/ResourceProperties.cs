namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of ResourceType.
    /// </summary>
    [System.CLSCompliant(false)]
    public static class ResourceProperties
    {
        /// <summary>
        /// Declared as uint, not int like the other property id classes, which is why this class is
        /// marked not CLS compliant.
        /// </summary>
        public const uint ResourceType = 295;

        public const uint Content = 296;
    }
}
