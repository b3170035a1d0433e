/*
 * Builds lower-case, underscore-separated permission profile names from PascalCase words once,
 * when the class is first used.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace Melvonor.Epm.Common
{
    ///<summary>
    /// Implements static members used to get names of permission profiles
    ///</summary>
    public static class EpmPermissionProfileStrings
    {
        /// <summary>
        /// \B matches only inside a word, so every capital letter except the first gets an
        /// underscore put before it.
        /// </summary>
        private const string RegexPattern = @"\B([A-Z])";
        /// <summary>
        /// "ViewOnly" becomes "View_Only" and then "view_only"; likewise "PortalViewOnly" gives
        /// "portal_view_only". ToLower uses the current culture.
        /// </summary>
        public static readonly string ViewOnly = Regex.Replace("ViewOnly", RegexPattern, "_$1").ToLower();
        public static readonly string ViewAndWrite = Regex.Replace("ViewAndWrite", RegexPattern, "_$1").ToLower();
        /// <summary>
        /// Single-word names have no inner capital, so "Basic" just becomes "basic".
        /// </summary>
        public static readonly string Basic = Regex.Replace("Basic", RegexPattern, "_$1").ToLower();
        public static readonly string Advanced = Regex.Replace("Advanced", RegexPattern, "_$1").ToLower();
        public static readonly string InterfaceServer = Regex.Replace("InterfaceServer", RegexPattern, "_$1").ToLower();
        public static readonly string Administrator = Regex.Replace("Administrator", RegexPattern, "_$1").ToLower();
        public static readonly string PortalViewOnly = Regex.Replace("PortalViewOnly", RegexPattern, "_$1").ToLower();
        public static readonly string PortalBasic = Regex.Replace("PortalBasic", RegexPattern, "_$1").ToLower();
        public static readonly string PortalDeveloper = Regex.Replace("PortalDeveloper", RegexPattern, "_$1").ToLower();
        public static readonly string PortalAdministrator = Regex.Replace("PortalAdministrator", RegexPattern, "_$1").ToLower();
        /// <summary>
        /// Set directly, since it needs no conversion.
        /// </summary>
        public static readonly string Custom = "custom";
    }
}
