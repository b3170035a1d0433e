namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Structure containing string constants used as formats for the data
    /// transfers between EPM user applications.
    /// </summary>
    public static class EpmDataFormats
    {
        /// <summary>
        /// Format names used to tag data passed between applications; both sides must use the same
        /// strings.
        /// </summary>
        public const string EpmNodeIdListFormat = "EPM NodeIdList Array";
        public const string EpmTypeNodeIdListFormat = "EPM TypeNodeIdList Array";
        public const string EpmDatasetListFormat = "EPM Dataset Array";
        public const string EpmChartListFormat = "EPM Chart Array";
    }
}
