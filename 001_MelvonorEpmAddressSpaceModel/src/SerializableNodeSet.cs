/*
 * Carries a set of node ids between namespace managers by storing them against its own namespace
 * table instead of a manager's indexes. The constructor rewrites each id's index to a position in
 * m_namespaces, the URI list saved with the data. GetNodes reverses this by resolving each saved
 * URI through the receiving manager. ToXml and FromXml move the set through
 * DataContractSerializer, which saves only the two members marked DataMember.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract]
    public class SerializableNodeSet
    {
        /// <summary>
        /// m_namespaceMap is not a data member, so it is null after FromXml; this rebuilds it on
        /// demand, mapping each URI to its list position.
        /// </summary>
        private void InitMap()
        {
            if (m_namespaceMap == null)
            {
                m_namespaceMap = new Dictionary<string, int>();

                for (int index = 0; index < m_namespaces.Count; index++)
                {
                    m_namespaceMap.Add(m_namespaces[index], index);
                }
            }
        }

        /// <summary>
        /// Returns the URI's table position and appends the URI when it is new. Example: ids in
        /// manager namespaces 2, 5, 2 with URIs A, B, A get internal indexes 0, 1, 0 and a table of
        /// A, B.
        /// </summary>
        private int GetOrAppendInternalNamespaceIndex(string namespaceUri)
        {
            InitMap();

            if (!m_namespaceMap.TryGetValue(namespaceUri, out var index))
            {
                index = m_namespaces.Count;
                m_namespaces.Add(namespaceUri);
                m_namespaceMap.Add(namespaceUri, index);
            }

            return index;
        }

        private string GetInternalNamespace(int index)
        {
            return m_namespaces[index];
        }

        public SerializableNodeSet(IList<NodeIdentifier> nodeIds, INamespaceManager namespaceManager)
        {
            m_nodeIds = new List<NodeIdentifier>();
            m_namespaces = new List<string>();
            m_namespaceMap = new Dictionary<string, int>();

            foreach (var originalNodeId in nodeIds)
            {
                var serverUri = namespaceManager.GetNamespaceUri(originalNodeId.NamespaceIndex);
                var internalIndex = GetOrAppendInternalNamespaceIndex(serverUri);

                // Ids keep their input order, so GetNodes returns them in the same order.
                m_nodeIds.Add(originalNodeId.ToNamespace((ushort)internalIndex));
            }
        }

        public SerializableNodeSet()
        {
        }

        public IEnumerable<NodeIdentifier> GetNodes(INamespaceManager namespaceManager)
        {
            var nodes = new NodeIdentifier[m_nodeIds.Count];

            for (int index = 0; index < m_nodeIds.Count; index++)
            {
                var nodeId = m_nodeIds[index];
                // In the example above, internal index 1 resolves back to URI B, which the
                // receiving manager then numbers in its own scheme.
                var serverUri = GetInternalNamespace(nodeId.NamespaceIndex);
                var namespaceIndex = namespaceManager.GetOrAppendNamespaceIndex(serverUri);

                //Reserve a special namespace index for the LocalServer server
                if (serverUri.EndsWith(":melvonor:EpmServer", StringComparison.Ordinal))
                {
                    namespaceIndex = ReservedNamespaceIndexes.LocalServer;
                }

                nodes[index] = nodeId.ToNamespace((ushort)namespaceIndex);
            }

            return nodes;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors while deserializing, which is why
        /// InitMap checks for a null map.
        /// </summary>
        public static SerializableNodeSet FromXml(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                var serializer = new DataContractSerializer(typeof(SerializableNodeSet));

                return serializer.ReadObject(reader) as SerializableNodeSet;
            }
        }

        public string ToXml()
        {
            var sb = new StringBuilder();

            // The StringBuilder is read only after the writer is disposed, which flushes any
            // buffered XML into it.
            using (var writer = XmlWriter.Create(sb))
            {
                var serializer = new DataContractSerializer(typeof(SerializableNodeSet));

                serializer.WriteObject(writer, this);
            }

            return sb.ToString();
        }

        [DataMember]
        private List<NodeIdentifier> m_nodeIds;

        [DataMember]
        private List<string> m_namespaces;

        /// <summary>
        /// Lookup cache over m_namespaces that is not serialized; GetOrAppendInternalNamespaceIndex
        /// keeps the two in step.
        /// </summary>
        private Dictionary<string, int> m_namespaceMap;
    }
}
