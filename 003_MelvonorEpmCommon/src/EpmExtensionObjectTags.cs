namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Tags naming the content format of an EpmExtensionObject.
    /// </summary>
    public static class EpmExtensionObjectTags
    {
        /// <summary>
        /// Tag of a new EpmExtensionObject, before the caller names its content.
        /// </summary>
        public const string Default = "Melvonor Plant Manager Extension Object v1.0";
    }
}
