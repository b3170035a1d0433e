/*
 * Reports the outcome of one add request: the id the node received, which may be null, and an
 * EpmNodesError code. The constructor fixes both values, and they are serialized through their
 * private fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class AddNodesResult
    {
        [DataMember]
        private EpmNodeId? m_nodeId;
        [DataMember]
        private EpmNodesError m_error;
        public AddNodesResult()
        {
        }

        public AddNodesResult(EpmNodeId? nodeId, EpmNodesError error)
        {
            this.m_nodeId = nodeId;
            this.m_error = error;
        }

        public EpmNodeId? NodeId
        {
            get { return this.m_nodeId; }
        }

        public EpmNodesError Error
        {
            get { return this.m_error; }
        }
    }
}
