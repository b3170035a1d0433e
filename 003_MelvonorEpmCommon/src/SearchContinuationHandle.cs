/*
 * Wraps the long position that a search resumes from, which is returned inside a search response.
 */
namespace Melvonor.Epm.Common
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the search continuation point
    /// </summary>
    [DataContract]
    public class SearchContinuationHandle
    {
        #region Private members

        [DataMember()]
        private long m_handle;

        #endregion

        #region Constructors

        public SearchContinuationHandle() { }

        public SearchContinuationHandle(long handle)
        {
            this.m_handle = handle;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read-only; the value comes from the constructor or from deserialization, and is zero for
        /// a default instance.
        /// </summary>
        public long Handle
        {
            get { return m_handle; }
        }

        #endregion
    }
}
