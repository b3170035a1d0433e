 namespace Melvonor.Epm.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Request to continue a browse from a handle returned earlier.
    /// </summary>
    [DataContract]
    public class BrowseNextParameter
    {

        #region Private Members

        [DataMember]
        private BrowseCollectorContinuationHandle m_handle;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public BrowseNextParameter()
        {
            // Empty.
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BrowseNextParameter(BrowseCollectorContinuationHandle continuationHandle)
        {
            // Rejecting null here means an instance built through this constructor always carries
            // a handle. The default constructor is still used by deserialization and leaves it
            // null.
            if (continuationHandle == null)
            {
                throw new ArgumentNullException("continuationHandle");
            }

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
            // Read-only, so the handle stays the one given at construction or in the message.
            get { return m_handle; }
        }

        #endregion
    }
}
