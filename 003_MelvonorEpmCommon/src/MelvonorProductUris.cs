/*
 * Collects the identifiers of Melvonor applications. These are short lowercase wildcards for
 * recognizing a product from its client name, full application URIs, and the E3 client application
 * name. The wildcards contain only letters, so when read as regular expressions each one matches
 * its own literal text anywhere in a name. Several URIs, such as EpmServer, E3Client and
 * EpmPythonSdk, have no wildcard counterpart.
 */
namespace Melvonor.Epm.Common
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// This class defines all Melvonor products URIs. It should ONLY be used for the ClientName
    /// property of the OpcConfig. For that reason, it only has UA clients and will eventually also get
    /// OPC client URIs.
    /// </summary>
    public static class MelvonorProductUris
    {
        /// <summary>
        /// Regular expression to match Melvonor products based on their client name (UA URI).
        /// </summary>
        public const string EpmInterfaceServerWildcard = "epminterfaceserver";
        public const string EpmStudioWildcard = "epmstudio";
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Addin")]
        public const string EpmExcelAddinWildcard = "epmexceladdin";
        public const string EpmUserApiWildcard = "epmuserapi";
        public const string EpmWebClientWildcard = "epmwebclient";
        public const string EpmPortalWildcard = "epmportal";
        /// <summary>
        /// epmportalserver contains epmportal, so a name matching this wildcard also matches
        /// EpmPortalWildcard. If names are matched by containment, only testing the longer one
        /// first separates the two.
        /// </summary>
        public const string EpmPortalServerWildcard = "epmportalserver";
        public const string MelvonorDataModelToolWildcard = "elipsedatamodeltool";
        public const string MelvonorDataModelServiceWildcard = "elipsedatamodelservice";
        /// <summary>
        /// epmprocessor is contained in epmprocessorpyengine, epmprocessorportal and
        /// epmprocessormanager, so under containment matching it also hits all three.
        /// </summary>
        public const string EpmProcessorWildcard = "epmprocessor";
        public const string EpmProcessorPythonEngineWildcard = "epmprocessorpyengine";
        public const string EpmProcessorPortalWildcard = "epmprocessorportal";
        public const string EpmProcessorManagerWildcard = "epmprocessormanager";
        public const string EpmRestApiClientWildcard = "epmrestapi";
        public const string EpmOdbcDriverWildcard = "epmodbcdriver";

        /// <summary>
        /// Application name for E3 UA Client.
        /// </summary>
        public const string E3ApplicationName = "Melvonor E3 UA Client";

        // E3 URIs
        public const string E3Client = "http://vendor.example/E3/UaClient";

        // EPM URIs
        public const string EpmServer = "http://vendor.example/EPM/Server";
        /// <summary>
        /// These EPM URIs share the host and EPM segment of EpmServer and differ only in their last
        /// segment.
        /// </summary>
        public const string EpmInterfaceServer = "http://vendor.example/EPM/InterfaceServer";
        public const string EpmInterfaceOpcUa = "http://vendor.example/EPM/InterfaceOPCUA";
        public const string EpmStudio = "http://vendor.example/EPM/Studio";
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Addin")]
        public const string EpmExcelAddin = "http://vendor.example/EPM/ExcelAddin";
        public const string EpmUserApi = "http://vendor.example/EPM/UserApi";
        public const string EpmPythonSdk = "http://vendor.example/EPM/PythonSdk";

        public const string EpmWebClient = "http://vendor.example/EPM/WebClient";
        public const string EpmPortal = "http://vendor.example/EPM/Portal";
        public const string EpmPortalServer = "http://vendor.example/EPM/PortalServer";

        // OpcConfig URI
        public const string MelvonorOpcProxyConfig = "http://vendor.example/OpcProxyConfig";

        /// <summary>
        /// The data model URIs sit directly under the host, without the EPM segment used by the
        /// product URIs.
        /// </summary>
        public const string MelvonorDataModelTool = "http://vendor.example/MelvonorDataModelTool";
        public const string MelvonorDataModelService = "http://vendor.example/MelvonorDataModelService";

        public const string EpmProcessor = "http://vendor.example/EPM/Processor";
        public const string EpmProcessorPythonEngine = "http://vendor.example/EPM/ProcessorPyEngine";
        /// <summary>
        /// EpmProcessorEngine, like EpmPythonSdk and EpmInterfaceOpcUa, has no matching wildcard
        /// above.
        /// </summary>
        public const string EpmProcessorEngine = "http://vendor.example/EPM/ProcessorEngine";
        public const string EpmRestApiClient = "http://vendor.example/EPM/RestApiClient";
        public const string EpmProcessorPortal = "http://vendor.example/EPM/ProcessorPortalClient";
        public const string EpmProcessorPortalManager = "http://vendor.example/EPM/ProcessorPortalManagerClient";
        public const string EpmOdbcDriver = "http://vendor.example/EPM/OdbcDriver";

        /// <summary>
        /// OpcComProxyServer is the only URI under the OPC Foundation namespace instead of the
        /// vendor host.
        /// </summary>
        public const string OpcComProxyServer = "http://opcfoundation.org/UA/ComProxyServer";
    }
}
