/*
 * Carries the error outcome of one write as an EpmNodesError, plus a list type for several
 * outcomes.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract()]
    public class WriteValueResult
    {
        #region Public

        public WriteValueResult()
        {
        }

        public WriteValueResult(EpmNodesError error)
        {
            m_error = error;
        }

        /// <summary>
        /// Read-only: the error is set by the constructor or by deserialization, and the
        /// parameterless constructor leaves it unset.
        /// </summary>
        public EpmNodesError Error
        {
            get
            {
                return m_error;
            }
        }

        #endregion

        #region Private

        #region Fields

        [DataMember()]
        private EpmNodesError m_error;

        #endregion

        #endregion
    }

    [Serializable]
    public class WriteValueResultCollection : Collection<WriteValueResult>
    {
        #region Public

        #region Constructors

        public WriteValueResultCollection()
        {
        }

        public WriteValueResultCollection(System.Collections.Generic.IList<WriteValueResult> values)
            : base(values)
        {
        }

        #endregion

        #endregion

    }
}
