namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Property ids of the backup progress values. The type is given in the comment on each line.
    /// </summary>
    public static class BackupProgressStats
    {
        /// Is backup in progress.
        public const int IsInProgress = 1; // bool

        /// Start time of backup.
        public const int StartTime = 2; // DateTime

        /// Estimated duration of the backup.
        public const int EstimatedCompletionTime = 3; // UInt16

        /// Percent completed.
        public const int PercentComplete = 4; // UInt32

        /// Is a transaction log backup.
        public const int IsTransactionLogBackup = 5; // Bool
    }
}
