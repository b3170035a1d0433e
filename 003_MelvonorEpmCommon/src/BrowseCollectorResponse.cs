 /*
  * Carries one batch of a browse-collector result: the collector items gathered so far, plus the
  * continuation handle a caller passes back to resume browsing.
  */
 namespace Melvonor.Epm.Common
{
    using System.Runtime.Serialization;

    [DataContract]
    public class BrowseCollectorResponse
    {
        #region Private Members

        [DataMember]
        private CollectorItemDataCollection m_collectorItems = new CollectorItemDataCollection();

        /// <summary>
        /// Null until it is assigned through Handle.
        /// </summary>
        [DataMember]
        private BrowseCollectorContinuationHandle m_continuationHandle;

        #endregion

        #region Public Properties

        /// <summary>
        /// Data Collector items.
        /// </summary>
        public CollectorItemDataCollection CollectorItems
        {
            get { return m_collectorItems; }
        }

        /// <summary>
        /// Set and get the ContinuationHandle of the asynchronous Collector Method
        /// </summary>
        public BrowseCollectorContinuationHandle Handle
        {
            get
            {
                return m_continuationHandle;
            }
            set
            {
                m_continuationHandle = value;
            }
        }
 
        #endregion
    }
}
