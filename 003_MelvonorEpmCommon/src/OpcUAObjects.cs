/*
 * Numeric node ids of standard OPC UA base-namespace folders (84 to 91) and of the Server object,
 * used as fixed browse starting points.
 */
namespace Melvonor.Epm.Common
{
    public static class OpcUAObjects
    {
        #region Folders

        public const int RootFolder = 84;

        public const int ObjectsFolder = 85;

        public const int TypesFolder = 86;

        public const int ViewsFolder = 87;

        public const int ObjectTypesFolder = 88;

        public const int VariableTypesFolder = 89;

        public const int DataTypesFolder = 90;

        public const int ReferenceTypesFolder = 91;

        #endregion

        #region Objects

        /// <summary>
        /// Server (2253) is the standard object holding server status and capabilities.
        /// </summary>
        public const int Server = 2253;

        #endregion
    }
}
