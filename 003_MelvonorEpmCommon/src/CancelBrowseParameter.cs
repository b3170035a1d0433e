 namespace Melvonor.Epm.Common
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Request to cancel the browse identified by the handle.
    /// </summary>
    [DataContract]
    public class CancelBrowseParameter
    {
        #region Private Members

        [DataMember]
        private BrowseCollectorContinuationHandle m_handle;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public CancelBrowseParameter()
        {
            // Empty.
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CancelBrowseParameter(BrowseCollectorContinuationHandle continuationHandle)
        {
            // Unlike BrowseNextParameter, no null check is made. A null handle is stored as given.
            m_handle = continuationHandle;
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// Handle used by the Data Collector Method to restore the execution from where it stopped when a 
        /// Max Time or Max Folders to Browse parameters reached.
        /// </summary>
        public BrowseCollectorContinuationHandle ContinuationHandle
        {
            // Read-only. It is set only by the constructor or deserialization.
            get { return m_handle; }
        }

        #endregion
    }
}
