using System.ComponentModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Common interface for all the archive configuration tools.
    /// </summary>
    public interface IArchiveConfiguration : INotifyPropertyChanged
    {
        #region Methods

        /// <summary>
        /// Apply the changes.
        /// </summary>
        void Save();

        /// <summary>
        /// Flag which specifies that the preferences in the User Interface are different from the saved preferences (in the System Database).
        /// This flag will become false after applying the changes.
        /// </summary>
        bool IsDirty { get; }

        #endregion

        #region Properties

        /// <summary>
        /// The base name that will be used to compound the archives' name.
        /// </summary>
        string BaseName { get; set; }

        /// <summary>
        /// The path where the archives will be created.
        /// </summary>
        string Path { get; set; }

        /// <summary>
        /// Specify the method used to calculate the database default size.
        /// </summary>
        GrowthType GrowthType { get; set; }

        /// <summary>
        /// The count used to calculate the database default size.
        /// </summary>
        short GrowthCount { get; set; }

        /// <summary>
        /// The initial file size.
        /// </summary>
        int InitialSize { get; set; }

        /// <summary>
        /// The maximum file size.
        /// </summary>
        int MaxSize { get; set; }

        /// <summary>
        /// The period per archive.
        /// </summary>
        ArchivePeriodType PeriodType { get; set; }

        /// <summary>
        /// The count of the period per archive.
        /// </summary>
        short PeriodCount { get; set; }

        /// <summary>
        /// To enable automatic cleanup of data.
        /// </summary>
        bool AutoCleanupEnabled { get; set; }

        /// <summary>
        /// Data of how many periods will be deleted on cleanup.
        /// </summary>
        int AutoCleanupValue { get; set; }

        /// <summary>
        /// Period that data must be deleted if cleanup is enabled.
        /// </summary>
        AutoCleanupPeriodType AutoCleanupPeriod { get; set; }

        #endregion
    }
}
