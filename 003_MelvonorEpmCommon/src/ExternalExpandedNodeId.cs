/*
 * Defines a serializable node id made of a namespace string, an identifier type and an untyped
 * identifier object, together with a list type for ExternalNodeId items. The node id only holds
 * values: its constructor and setters store them as given with no checks, and the three fields are
 * what the data contract serializes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract()]
    public class ExternalExpandedNodeId
    {
        [DataMember()]
        private string m_namespace;
        [DataMember()]
        private IdType m_identifierType;
        /// <summary>
        /// Typed as object, so it can hold any value; no check ties its runtime type to
        /// IdentifierType.
        /// </summary>
        [DataMember()]
        private object m_identifier;

        #region Public

        public ExternalExpandedNodeId()
        {
        }

        public ExternalExpandedNodeId(string namespaceValue, IdType identifierType, object identifier)
        {
            m_namespace = namespaceValue;
            m_identifierType = identifierType;
            m_identifier = identifier;
        }

        public string Namespace
        {
            get
            {
                return m_namespace;
            }
            set
            {
                m_namespace = value;
            }
        }

        public IdType IdentifierType
        {
            get
            {
                return m_identifierType;
            }
            set
            {
                m_identifierType = value;
            }
        }

        public object Identifier
        {
            get
            {
                return m_identifier;
            }
            set
            {
                m_identifier = value;
            }
        }

        #endregion

    }

    [Serializable]
    public class ExternalNodeIdCollection : System.Collections.ObjectModel.Collection<ExternalNodeId>
    {
        #region Public

        #region Constructors

        public ExternalNodeIdCollection() 
            : base()
        {
        }

        /// <summary>
        /// Collection&lt;T&gt; wraps the given list instead of copying it, so later changes made
        /// through either one show in both.
        /// </summary>
        public ExternalNodeIdCollection(System.Collections.Generic.IList<ExternalNodeId> values)
            : base(values)
        {
        }

        #endregion

        #endregion
    }
}
