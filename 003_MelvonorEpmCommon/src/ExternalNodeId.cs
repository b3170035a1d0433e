/*
 * Identifies an external node by a namespace database id, an identifier type and an identifier
 * value, and can be serialized both through Serializable and through data contracts. Every
 * equality path ends in the == operator, which compares all three fields, and the hash code agrees
 * with it.
 */
using System;
using System.Runtime.Serialization;


namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract]
    public class ExternalNodeId : IEquatable<ExternalNodeId>
    {
        [DataMember]
        private int m_namespaceDbId;

        [DataMember]
        private IdType m_identifierType;

        [DataMember]
        private object m_identifier;

        #region Constructors
        /// <summary>
        /// Leaves the namespace at 0, the type at its default value and the identifier null.
        /// </summary>
        public ExternalNodeId()
        {

        }

        public ExternalNodeId(int namespaceDBId, IdType identifierType, object identifier)
        {
            m_namespaceDbId = namespaceDBId;
            m_identifierType = identifierType;
            m_identifier = identifier;
        }
        #endregion

        #region Properties
        public int NamespaceDBId
        {
            get { return m_namespaceDbId; }
            set { m_namespaceDbId = value; }
        }

        public IdType IdentifierType
        {
            get { return m_identifierType; }
            set { m_identifierType = value; }
        }

        public object Identifier
        {
            get { return m_identifier; }
            set { m_identifier = value; }
        }
        #endregion

        public static bool operator == (ExternalNodeId node1, ExternalNodeId node2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(node1, node2))
                return true;

            // If one is null, but not both, return false.
            if (((object)node1 == null) || ((object)node2 == null))
                return false;

            // Object.Equals copes with a null identifier on either side and calls the identifier's
            // own Equals, so two boxed ints with the same value match even though they are
            // separate objects.
            return System.Object.Equals(node1.Identifier, node2.Identifier) && node1.IdentifierType == node2.IdentifierType && node1.NamespaceDBId == node2.NamespaceDBId;
        }

        public static bool operator != (ExternalNodeId node1, ExternalNodeId node2)
        {
            return !(node1 == node2);
        }

        public override bool Equals(object obj)
        {
            ExternalNodeId other = obj as ExternalNodeId;
            // Casting to object keeps this null test from calling the overloaded == again.
            if ((object)other == null)
                return false;

            return this == other;
        }

        public bool Equals(ExternalNodeId other)
        {
            return this == other;
        }

        public override int GetHashCode()
        {
            // IdentifierType is not hashed, so ids that differ only in type share a hash. Example:
            // an identifier hash of 5 and namespace 3 give (5 + 3) << 16 = 524288, and the shift
            // drops the top 16 bits of the sum.
            if (Identifier == null)
                return NamespaceDBId.GetHashCode();
            else
                return (Identifier.GetHashCode() + NamespaceDBId) << 16;
        }
    }
}
