/*
 * Describes one node deletion request: the id of the node and the DeleteTargetReferences flag that
 * travels with it. Only the constructor sets the fields, and they are serialized directly; the
 * parameterless constructor leaves the id at its default and the flag false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class DeleteNodesItem
    {
        [DataMember]
        private EpmNodeId m_nodeId;
        [DataMember]
        private bool m_deleteTargetReferences;
        public DeleteNodesItem()
        {
        }

        public DeleteNodesItem(EpmNodeId nodeId, bool deleteTargetReferences)
        {
            this.m_nodeId = nodeId;
            this.m_deleteTargetReferences = deleteTargetReferences;
        }

        public EpmNodeId NodeId
        {
            get { return this.m_nodeId; }
        }

        public bool DeleteTargetReferences
        {
            get { return this.m_deleteTargetReferences; }
        }
    }
}
