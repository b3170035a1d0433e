using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Links a source and a target through a reference type; each end is either a stored NodeId or
    /// a temporary id.
    /// </summary>
    [DataContract]
    [Serializable]
    public class EpmReference
    {
        /// <summary>
        /// The data members are the properties below rather than these fields.
        /// </summary>
        private EpmNodeId m_referenceTypeNodeId;
        private EpmNodeId? m_sourceNodeId;
        private EpmNodeId? m_targetNodeId;
        private bool m_isDeleted;
        private bool m_isNew;

        public EpmReference()
        {
        }

        /// <param name="referenceTypeNodeId">The type of reference.</param>
        /// <param name="sourceNodeId">The source id for the reference.</param>
        /// <param name="targetNodeId">The traget id for the reference.</param>
        /// <param name="isNew">Indicates if the reference already exists in the database.</param>
        public EpmReference(EpmNodeId referenceTypeNodeId, EpmNodeId sourceNodeId, EpmNodeId targetNodeId, bool isNew)
        {
            m_referenceTypeNodeId = referenceTypeNodeId;
            m_sourceNodeId = sourceNodeId;
            m_targetNodeId = targetNodeId;
            m_isNew = isNew;
        }

        /// <param name="referenceTypeNodeId">The type of reference.</param>
        /// <param name="sourceNode">The source for the reference.</param>
        /// <param name="targetNode">The traget for the reference.</param>
        /// <param name="isNew">Indicates if the reference already exists in the database.</param>
        public EpmReference(EpmNodeId referenceTypeNodeId, IEpmNode sourceNode, IEpmNode targetNode, bool isNew)
        {
            // Each end must carry a NodeId or a TempNodeId; a node with neither is rejected with
            // ArgumentNullException.
            if (sourceNode == null)
                throw new ArgumentNullException("sourceNode");

            if (targetNode == null)
                throw new ArgumentNullException("targetNode");

            m_referenceTypeNodeId = referenceTypeNodeId;

            // The NodeId is preferred, so the temporary id is set only when the node has no
            // permanent id.
            if (sourceNode.NodeId != null)
            {
                m_sourceNodeId = sourceNode.NodeId;
            }
            else if (sourceNode.TempNodeId != null)
            {
                // This stores only the temporary int, so the matching SourceNodeId stays null.
                TempSourceNodeId = sourceNode.TempNodeId;
            }
            else
            {
                throw new ArgumentNullException("sourceNode", "Source Node must have an Identifier.");
            }

            if (targetNode.NodeId != null)
            {
                TargetNodeId = targetNode.NodeId;
            }
            else if (targetNode.TempNodeId != null)
            {
                TempTargetNodeId = targetNode.TempNodeId;
            }
            else
            {
                throw new ArgumentNullException("targetNode", "Target Node must have an Identifier.");
            }

            m_isNew = isNew;
        }

        /// <param name="referenceTypeNodeId">The type of reference.</param>
        /// <param name="sourceNode">The source for the reference.</param>
        /// <param name="targetNodeId">The traget id for the reference.</param>
        /// <param name="isNew">Indicates if the reference already exists in the database.</param>
        public EpmReference(EpmNodeId referenceTypeNodeId, IEpmNode sourceNode, EpmNodeId targetNodeId, bool isNew)
        {
            if (sourceNode == null)
                throw new ArgumentNullException("sourceNode");

            m_referenceTypeNodeId = referenceTypeNodeId;

            if (sourceNode.NodeId != null)
            {
                m_sourceNodeId = sourceNode.NodeId;
            }
            else if (sourceNode.TempNodeId != null)
            {
                TempSourceNodeId = sourceNode.TempNodeId;
            }
            else
            {
                throw new ArgumentNullException("sourceNode", "SourceNode must have an Identifier.");
            }

            // The target is given directly as a permanent id, so TempTargetNodeId stays null.
            TargetNodeId = targetNodeId;

            m_isNew = isNew;
        }

        /// <param name="referenceTypeNodeId">The type of reference.</param>
        /// <param name="sourceNodeId">The source id for the reference.</param>
        /// <param name="targetNode">The traget for the reference.</param>
        /// <param name="isNew">Indicates if the reference already exists in the database.</param>
        public EpmReference(EpmNodeId referenceTypeNodeId, EpmNodeId sourceNodeId, IEpmNode targetNode, bool isNew)
        {
            if (targetNode == null)
                throw new ArgumentNullException("targetNode");

            m_referenceTypeNodeId = referenceTypeNodeId;
            m_sourceNodeId = sourceNodeId;

            if (targetNode.NodeId != null)
            {
                TargetNodeId = targetNode.NodeId;
            }
            else if (targetNode.TempNodeId != null)
            {
                TempTargetNodeId = targetNode.TempNodeId;
            }
            else
            {
                throw new ArgumentNullException("targetNode", "Target Node must have an Identifier.");
            }

            m_isNew = isNew;
        }

        [DataMember]
        public EpmNodeId ReferenceTypeNodeId
        {
            get { return m_referenceTypeNodeId; }
            set { m_referenceTypeNodeId = value; }
        }

        /// <summary>
        /// Nullable so that an end known only by its temporary id can leave this unset.
        /// </summary>
        [DataMember]
        public EpmNodeId? SourceNodeId
        {
            get 
            { 
                return m_sourceNodeId; 
            }
            set 
            { 
                m_sourceNodeId = value; 
            }
        }

        [DataMember]
        public int? TempSourceNodeId{ get; set; }

        [DataMember]
        public EpmNodeId? TargetNodeId
        {
            get 
            { 
                return m_targetNodeId; 
            }
            set
            {
                m_targetNodeId = value;
            }
        }

        [DataMember]
        public int? TempTargetNodeId { get; set; }


        /// <summary>
        /// Not set by any constructor, so it starts as false.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return m_isDeleted; }
            set { m_isDeleted = value; }
        }


        [DataMember]
        public bool IsNew
        {
            get { return m_isNew; }
            set { m_isNew = value; }
        }
    }
}
