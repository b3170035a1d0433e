namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The permission nodes which address the Permission Objects of the EPM Address Space.
    /// </summary>
    public static class EpmPermissionAliases
    {
        /// <summary>
        /// Permission used for user administration access.
        /// </summary>
        public const string UserAdmin = "USR.ADM";

        /// <summary>
        /// Permission used for Archives read access.
        /// </summary>
        public const string StorageRead = "STORAGE.READ";

        /// <summary>
        /// Permission used for Archives upgrade access.
        /// </summary>
        public const string StorageUpdate = "STORAGE.UPDATE";

        /// <summary>
        /// Permission used for Archives administration access.
        /// </summary>
        public const string ArchiveAdmin = "ARCHIVE.ADM";

        /// <summary>
        /// Permission used for Archives listing access.
        /// </summary>
        public const string ArchiveList = "ARCHIVE.LIST";

        /// <summary>
        /// Permission used for collector administration access.
        /// </summary>
        public const string CollectorAdmin = "COLL.ADM";

        /// <summary>
        /// Permission used for Collectors listing access.
        /// </summary>
        public const string CollectorList = "COLL.LIST";

        /// <summary>
        /// Permission used for reading the addressspace of the server.
        /// </summary>
        public const string TagRead = "TAG.READ";

        /// <summary>
        /// Permission used for adding new tags to the addressspace of the server.
        /// </summary>
        public const string TagInsert = "TAG.INSERT";

        /// <summary>
        /// Permission used for updating the addressspace of the server.
        /// </summary>
        public const string TagUpdate = "TAG.UPDATE";

        /// <summary>
        /// Permission used for deleting tags to the addressspace of the server.
        /// </summary>
        public const string TagDelete = "TAG.DELETE";

        /// <summary>
        /// Permissions used for administration of the EPM's contextual model.
        /// </summary>
        public const string ContextualModelAdmin = "CM.ADM";

        /// <summary>
        /// Permissions used for administration of the EPM's datasets.
        /// </summary>
        public const string DatasetAdmin = "DATASET.ADM";

        /// <summary>
        /// Permissions used for administration of the EPM's charts.
        /// </summary>
        public const string ChartAdmin = "CHART.ADM";

        /// <summary>
        /// Permissions used for administration of the EPM's events.
        /// </summary>
        public const string EventAdmin = "EVENT.ADM";
    }
}
