/*
 * Bundles a node collection and a reference collection into one data-contract object. The
 * properties have no setters, so the pair is fixed after construction, though each collection
 * itself stays modifiable through the returned reference.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class NodeReferencesNodes
    {
        #region Fields
        [DataMember]
        private EpmNodeCollection m_nodeCollection;
        [DataMember]
        private EpmReferenceCollection m_referenceCollection;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Leaves both collections null until a serializer fills the private fields.
        /// </summary>
        public NodeReferencesNodes()
        {

        }
        /// <summary>
        /// Stores the given collection references as passed, including null, without copying them.
        /// </summary>
        public NodeReferencesNodes(EpmNodeCollection nodeCollection, EpmReferenceCollection referenceCollection)
        {
            m_nodeCollection = nodeCollection;
            m_referenceCollection = referenceCollection;
        }
        #endregion Constructors

        #region Public Properties
        public EpmNodeCollection NodeCollection
        {
            get { return m_nodeCollection; }
        }

        public EpmReferenceCollection ReferenceCollection
        {
            get { return m_referenceCollection; }
        }
        #endregion Public Properties
    }
}
