using System.Resources;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Looks up texts by LocalizationKey in the LocalizationService.resx resource shipped with this
    /// assembly.
    /// </summary>
    public static class LocalizationService
    {
        private static readonly ResourceManager s_resources = new ResourceManager(typeof(LocalizationService));

        /// <summary>
        /// The text of the key in the resource.
        /// </summary>
        public static LocalizedText Get(string key)
        {
            return new LocalizedText(s_resources.GetString(key));
        }
    }
}
