/*
 * Returns search results as a collection of SearchVariable items, together with the continuation
 * point for fetching further results.
 */
namespace Melvonor.Epm.Common
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the search service result message
    /// </summary>
    [DataContract]
    public class SearchResponse
    {
        #region Private members

        [DataMember]
        private SearchContinuationHandle m_handle;

        [DataMember]
        private Collection<SearchVariable> m_items;

        #endregion

        #region Constructors

        public SearchResponse()
        {
            // Only this constructor guarantees a non-null, empty collection.
            m_items = new Collection<SearchVariable>();
        }

        public SearchResponse(SearchContinuationHandle handle, Collection<SearchVariable> items)
        {
            m_handle = handle;
            // Stores the given collection itself without copying, so later changes by the caller
            // show through Items, and a null argument leaves Items null.
            m_items = items;
        }

        #endregion

        #region Public Properties

        public SearchContinuationHandle ContinuationPoint
        {
            get { return m_handle; }
            set { m_handle = value; }
        }

        public Collection<SearchVariable> Items
        {
            get { return m_items; }
        }

        #endregion
    }
}
