/*
 * Pairs an EpmNodeId with an integer temporary identifier, the same int form that EpmReference
 * keeps in its TempSourceNodeId and TempTargetNodeId. Both values are serialized through the
 * private fields and can be changed through the properties.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class TempNodeId
    {
        #region Fields
        [DataMember]
        private EpmNodeId m_nodeId;
        [DataMember]
        private int m_tempNodeIdentifier;
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves the node id at its default identifier of 0, which equals EpmNodeId.Null, and the
        /// temporary identifier at 0.
        /// </summary>
        public TempNodeId()
        {

        }
        public TempNodeId(EpmNodeId nodeId, int tempNodeId)
        {
            m_nodeId = nodeId;
            m_tempNodeIdentifier = tempNodeId;
        }
        #endregion
        #region Public Properties
        public EpmNodeId NodeId
        {
            get
            {
                return m_nodeId;
            }
            set
            {
                m_nodeId = value;
            }
        }

        public int TempNodeIdentifier
        {
            get
            {
                return m_tempNodeIdentifier;
            }
            set
            {
                m_tempNodeIdentifier = value;
            }
        }
        #endregion
    }
}
