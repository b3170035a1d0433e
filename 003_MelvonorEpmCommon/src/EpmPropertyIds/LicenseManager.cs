namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Property ids of the license state. Each ids group runs as limit, registered, used and free.
    /// </summary>
    public static class LicenseManager
    {
        /// Indicates whether the software is running in demo mode or not.
        public const int IsDemoMode = 1; // bool

        /// Holds the license identifier.
        public const int LicenseIdentity = 2; // string

        /// Indicates the date when the license will expire.
        public const int LicenseExpiration = 3; // DateTime so no datatype

        /// Total number of points that can be created.
        public const int LicensedPointsLimit = 4; // UInt32.

        /// The number of tags already existing.
        public const int RegisteredPoints = 5; // Int32

        /// The number of tags that have used a license.
        public const int UsedPointsLicenses = 6; // Int32 so no datatype

        /// The number of thata that are unused.
        public const int FreePointsLicenses = 7; // Int32 so no datatype

        /// The list of the licensed interface names. Example: "DA;DB(TestOnly);IO(Test);DD".
        public const int LicensedInterfacesNames = 8; // String so no datatype

        /// What is the limit of interfaces available.
        public const int LicensedInterfacesLimits = 9; // UInt32.

        /// The total number of interfaces existent.
        public const int RegisteredInterfaces = 10; // String so no datatype

        /// How many interfaces are in use licenses.
        public const int UsedInterfacesLicenses = 11; // UInt32.

        /// How many interfaces are unused.
        public const int FreeInterfacesLicenses = 12; // UInt32.

        /// The number of sessions that this runtime allows.
        public const int LicensedSessionLimit = 13; // UInt32.

        /// The number of sessions already created.
        public const int RegisteredSessions = 14; // Int32 so no datatype

        /// The number of sessions being used.
        public const int UsedSessionLicenses = 15; // Int32 so no datatype

        /// the number of sessions that are not being used.
        public const int FreeSessionLicenses = 16; // Int32 so no datatype

        /// Whether the data model is enabled.
        public const int DataModelEnabled = 17; // Boolean.

        /// The number of portal sessions that this runtime allows.
        public const int LicensedPortalSessionLimit = 18; // UInt32.

        /// The number of portal sessions already created.
        public const int RegisteredPortalSessions = 19; // Int32 so no datatype

        /// The number of portal sessions being used.
        public const int UsedPortalSessionLicenses = 20; // Int32 so no datatype

        /// The number of portal sessions that are not being used.
        public const int FreePortalSessionLicenses = 21; // Int32 so no datatype

        /// The number of demo processor sessions that this runtime allows.
        public const int LicensedDemoProcessorSessionLimit = 22; // uint

        /// The number of demo processor sessions already created.
        public const int RegisteredDemoProcessorSessions = 23; // integer

        /// The number of demo processor sessions being used.
        public const int UsedDemoProcessorSessionLicenses = 24; // integer

        /// The number of demo processor sessions that are not being used.
        public const int FreeDemoProcessorSessionLicenses = 25; // integer

        /// The number of lite processor sessions that this runtime allows.
        public const int LicensedLiteProcessorSessionLimit = 26; // uint

        /// The number of lite processor sessions already created.
        public const int RegisteredLiteProcessorSessions = 27; // integer

        /// The number of lite processor sessions being used.
        public const int UsedLiteProcessorSessionLicenses = 28; // integer

        /// The number of lite processor sessions that are not being used.
        public const int FreeLiteProcessorSessionLicenses = 29; // integer

        /// The number of enterprise processor sessions that this runtime allows.
        public const int LicensedEnterpriseProcessorSessionLimit = 30; // uint

        /// The number of enterprise processor sessions already created.
        public const int RegisteredEnterpriseProcessorSessions = 31; // integer

        /// The number of enterprise processor sessions being used.
        public const int UsedEnterpriseProcessorSessionLicenses = 32; // integer

        /// The number of enterprise processor sessions that are not being used.
        public const int FreeEnterpriseProcessorSessionLicenses = 33; // integer

        /// The number of full processor sessions that this runtime allows.
        public const int LicensedFullProcessorSessionLimit = 34; // uint

        /// The number of full processor sessions already created.
        public const int RegisteredFullProcessorSessions = 35; // integer

        /// The number of full processor sessions being used.
        public const int UsedFullProcessorSessionLicenses = 36; // integer

        /// The number of full processor sessions that are not being used.
        public const int FreeFullProcessorSessionLicenses = 37; // integer

        /// The current session type license.
        ///
        /// WebClient = 0,
        /// EnterprisePlus = 1,
        /// DemoEnterprisePlus = 2,
        /// Enterprise = 3,
        /// DemoEnterprise = 4,
        /// Lite = 5,
        /// DemoLite = 6,
        /// Undefined = 7
        ///
        /// Full Blocks FullProcessor
        /// Enterprise Blocks EnterpriseProcessor and above
        /// Lite Blocks LiteProcessor and above
        public const int CurrentSessionLicense = 38; // integer

        /// Whether the ODBC interface is enabled.
        public const int OdbcEnabled = 39; // bool
    }
}
