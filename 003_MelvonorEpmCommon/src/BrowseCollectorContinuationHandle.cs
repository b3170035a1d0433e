 namespace Melvonor.Epm.Common
 {
    using System.Runtime.Serialization;

    /// <summary>
    /// Paging state for a browse that the collector stops early and resumes later. The private
    /// fields make up the data contract, so renaming one changes the wire format.
    /// </summary>
    [DataContract]
    public class BrowseCollectorContinuationHandle
    {
        #region Private Members

        [DataMember]
        private long m_handle;
        [DataMember]
        private int m_totalItemsProcessed;
        [DataMember]
        private int m_totalFoldersProcessed;
        [DataMember]
        private int m_foldersRemaining;
        [DataMember]
        private EpmNodeId m_collectorId;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public BrowseCollectorContinuationHandle()
        {
            // Empty.
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="continuationHandle">Continuation Handle to be used by the Data Collector in order to reinitiate the BrowseCollector operation.</param>
        /// <param name="collectorId">Id of the Data Collector node that started the Browse Collector operation.</param>
        public BrowseCollectorContinuationHandle(long continuationHandle, EpmNodeId collectorId)
        {
            // Only the handle and collector id are set here. The three counters start at zero and
            // are updated through their setters as browsing goes on.
            m_handle = continuationHandle;
            m_collectorId = collectorId;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Handle used by the Data Collector Method to restore the execution from where it stopped when a 
        /// Max Time or Max Folders to Browse parameters reached. If the handle is zero then the method should
        /// start from the beggining.
        /// </summary>
        public long ContinuationHandle
        {
            // Read-only. It changes only through the constructor or deserialization, and the
            // default constructor leaves it at zero.
            get { return m_handle; }
        }

        /// <summary>
        /// Number of items processed so far.
        /// </summary>
        public int TotalItemsProcessed
        {
            get { return m_totalItemsProcessed; }
            set { m_totalItemsProcessed = value; }
        }

        /// <summary>
        /// Number of folders processed so far.
        /// </summary>
        public int TotalFoldersProcessed
        {
            get { return m_totalFoldersProcessed; }
            set { m_totalFoldersProcessed = value; }
        }

        /// <summary>
        /// Number of folders still remaining on the queue to be processed.
        /// </summary>
        public int FoldersRemaining
        {
            get { return m_foldersRemaining; }
            set { m_foldersRemaining = value; }
        }

        /// <summary>
        /// Id of the Data Collector node.
        /// </summary>
        public EpmNodeId CollectorId
        {
            // Read-only for the same reason as ContinuationHandle. Use a new instance to refer to
            // a different collector.
            get { return m_collectorId; }
        }

        #endregion
    }
}
