namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Encapsulates the extensions of files used by Epm
    /// </summary>
    public static class FileExtension
    {
        /// <summary>
        /// Extension of SQLServer backup files
        /// </summary>
        public const string SqlServerBackupFiles = ".BAK";

        /// <summary>
        /// Extension of SQLServer primary data files
        /// </summary>
        public const string SqlServerDataFiles = ".MDF";

        /// <summary>
        /// Extension of SQLServer transaction log files
        /// </summary>
        public const string SqlServerLogFiles = ".LDF";

        /// <summary>
        /// Extension of SQLServer secondary data files
        /// </summary>
        public const string SqlServerFileGroupFiles = ".NDF";

        /// <summary>
        /// Extension of Epm data archive files
        /// </summary>
        public const string ArchiveFiles = ".ZIP";
    }
}
