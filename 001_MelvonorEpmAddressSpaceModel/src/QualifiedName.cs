/*
 * Holds a name paired with a namespace index and compares instances by value: two are equal only
 * when both parts match. The operators, both Equals overloads and GetHashCode all come down to the
 * typed Equals, so they stay consistent. The fields carry the DataMember marks and have no public
 * setters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Name qualified by a Namespace
    /// </summary>
    #pragma warning disable 1591
    [DataContract(Name = "QualifiedName")]
    public class QualifiedName : IEquatable<QualifiedName>
    {
        public QualifiedName()
        {            
        }

        public QualifiedName(string name, ushort namespaceIndex)
        {
            this.m_name = name;
            this.m_namespaceIndex = namespaceIndex;
        }
        /// <summary>
        /// Name Part
        /// </summary>
        public string Name { get { return m_name; } }
        [DataMember(Name = "Name", Order = 0)]
        private string m_name;

        /// <summary>
        /// NamespaceIndex part
        /// </summary>
        public ushort NamespaceIndex { get { return m_namespaceIndex; } }
        [DataMember(Name = "NamespaceIndex", Order = 1)]
        private ushort m_namespaceIndex;

        public bool Equals(QualifiedName other)
        {
            if (other == null)
            {
                return false;
            }

            // Two null names count as equal, so two default-constructed instances are equal.
            return (this.Name == other.Name) && (this.NamespaceIndex == other.NamespaceIndex);
        }

        public override bool Equals(object obj)
        {
            // An object that is not a QualifiedName becomes null through the cast, so the result
            // is false.
            return this.Equals(obj as QualifiedName);
        }

        public override int GetHashCode()
        {
            // Hashes both parts joined together. For example, "Temp" in namespace 2 hashes the
            // string "Temp:2", so equal instances hash equally.
            return (this.Name + ":" + this.NamespaceIndex.ToString()).GetHashCode();
        }

        public static bool operator ==(QualifiedName leftOperand, QualifiedName rightOperand)
        {
            // Casting to object compares references instead of calling this operator again. This
            // one check covers both operands being null and both being the same instance.
            if ((object)leftOperand == (object)rightOperand)
            {
                return true;
            }

            if ((object)leftOperand == null || (object)rightOperand == null)
            {
                return false;
            }

            return leftOperand.Equals(rightOperand);
        }

        public static bool operator !=(QualifiedName leftOperand, QualifiedName rightOperand)
        {
            return !(leftOperand == rightOperand);
        }

    }
}
