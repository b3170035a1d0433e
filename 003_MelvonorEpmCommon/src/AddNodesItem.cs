/*
 * Carries one request to add a node: the node itself, the id of its parent, the reference type
 * that links them, and an optional type definition. The constructor sets all four values and the
 * properties only read them; the parameterless constructor leaves every field at its default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class AddNodesItem
    {
        /// <summary>
        /// The DataMember marks are on the private fields, so a data contract serializer fills them
        /// directly even though the properties have no setters.
        /// </summary>
        [DataMember]
        private EpmNode m_nodeToAdd;
        [DataMember]
        private EpmNodeId m_parentNodeId;
        [DataMember]
        private EpmNodeId m_referenceType;
        [DataMember]
        private EpmNodeId? m_typeDefinition;
        public AddNodesItem()
        {
        }

        public AddNodesItem(EpmNode nodeToAdd, EpmNodeId parentNodeId, EpmNodeId referenceType, EpmNodeId? typeDefinition)
        {
            this.m_nodeToAdd = nodeToAdd;
            this.m_parentNodeId = parentNodeId;
            this.m_referenceType = referenceType;
            this.m_typeDefinition = typeDefinition;
        }

        public EpmNode NodeToAdd
        {
            get { return this.m_nodeToAdd; }
        }

        public EpmNodeId ParentNodeId
        {
            get { return this.m_parentNodeId; }
        }

        public EpmNodeId ReferenceType
        {
            get { return this.m_referenceType; }
        }

        public EpmNodeId? TypeDefinition
        {
            get { return this.m_typeDefinition; }
        }
    }
}
