using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;


#pragma warning disable 1591

namespace Melvonor.Epm.AddressSpaceModel
{
    #region Node Identifier Class

    /// <summary>
    /// Represents a server defined identifier for a node within the server's AddressSpace
    /// </summary>
    [Serializable]
    public class NodeIdentifier : IEquatable<NodeIdentifier>, IXmlSerializable
    {
        /// <summary>
        /// The active value is held in one of two fields, chosen by m_type. Numeric32, Numeric64
        /// and ObjectCombinedWithProperty use m_numericIdentifier; String, Guid and ByteArray use
        /// m_opaqueIdentifier.
        /// </summary>
        private ushort m_namespaceIndex;
        private IdentifierType m_type;
        private ulong m_numericIdentifier;
        private object m_opaqueIdentifier;

        /// <summary>
        /// Initializes an instance with default values.
        /// </summary>
        public NodeIdentifier()
        {
        }

        /// <summary>
        /// Initializes an instance with a 32-bit numeric value.
        /// </summary>
        /// <param name="identifier">The 32-bit numeric value.</param>
        /// <param name="namespaceIndex">Index of the namespace.</param>
        public NodeIdentifier(uint identifier, ushort namespaceIndex)
        {
            m_type = IdentifierType.Numeric32;
            m_numericIdentifier = identifier;
            m_namespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// Initializes an instance with a Object Id Combined with a Property Id
        /// </summary>
        /// <param name="identifier">The object id value.</param>
        /// <param name="propertyId">The property id value.</param>
        /// <param name="namespaceIndex">Index of the namespace.</param>
        public NodeIdentifier(uint identifier, ushort propertyId, ushort namespaceIndex)
        {
            m_type = IdentifierType.ObjectCombinedWithProperty;
            // The object id goes in the upper 32 bits and the property id in the lower 16, leaving
            // bits 16 to 31 zero. Example: object 3 with property 2 gives 0x0000000300000002.
            m_numericIdentifier = (((ulong)identifier) << 32) | propertyId;
            m_namespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// Initializes an instance with a 64-bit numeric value.
        /// </summary>
        /// <param name="identifier">The 64-bit numeric value.</param>
        /// <param name="namespaceIndex">Index of the namespace.</param>
        public NodeIdentifier(ulong identifier, ushort namespaceIndex)
        {
            m_type = IdentifierType.Numeric64;
            m_numericIdentifier = identifier;
            m_namespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// Initializes an instance with a string value.
        /// </summary>
        /// <param name="identifier">The string value.</param>
        /// <param name="namespaceIndex">Index of the namespace.</param>
        public NodeIdentifier(String identifier, ushort namespaceIndex)
        {
            m_type = IdentifierType.String;
            m_opaqueIdentifier = identifier;
            m_namespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// Initializes an instance with a Guid value.
        /// </summary>
        /// <param name="identifier">The Guid value.</param>
        /// <param name="namespaceIndex">Index of the namespace.</param>
        public NodeIdentifier(Guid identifier, ushort namespaceIndex)
        {
            m_type = IdentifierType.Guid;
            m_opaqueIdentifier = identifier;
            m_namespaceIndex = namespaceIndex;
        }
        
        /// <summary>
        /// Initializes an instance with a byte array value.
        /// </summary>
        /// <param name="identifier">The byte array value.</param>
        /// <param name="namespaceIndex">Index of the namespace.</param>
        public NodeIdentifier(byte[] identifier, ushort namespaceIndex)
        {
            if (identifier == null)
            {
                throw new ArgumentNullException("identifier");
            }

            m_type = IdentifierType.ByteArray;
            int length = identifier.Length;
            // The caller's array is copied, so changing it later cannot alter this identifier's
            // equality or hash.
            byte[] copy = new byte[length];
            
            Array.Copy(identifier, copy, length);

            m_opaqueIdentifier = copy;
            m_namespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// Gets or sets the index of the namespace that qualifies the identifier.
        /// </summary>
        /// <value>The index of the namespace that qualifies the identifier.</value>
        public ushort NamespaceIndex { get => m_namespaceIndex; set => m_namespaceIndex = value; }

        /// <summary>
        /// Gets or sets the type of the value associated with the identifier.
        /// </summary>
        /// <value>The type of the value associated with the identifier.</value>
        public IdentifierType IdentifierType { get => m_type; set => m_type = value; }

        /// <summary>
        /// Reading throws for any other type. Setting switches the type to Numeric32.
        /// </summary>
        public uint Numeric32Identifier
        {
            get
            {
                if (m_type != IdentifierType.Numeric32)
                {
                    throw new InvalidOperationException("Cannot read a Numeric32 when the value stored is of type " + m_type.ToString());
                }

                return (uint)m_numericIdentifier;
            }

            set
            {
                m_numericIdentifier = value;
                m_type = IdentifierType.Numeric32;
            }
        }

        /// <summary>
        /// Reading is also allowed for ObjectCombinedWithProperty and then returns the packed
        /// 64-bit value. Setting always switches the type to Numeric64.
        /// </summary>
        public ulong Numeric64Identifier
        {
            get
            {
                if ((m_type != IdentifierType.Numeric64) && (m_type != IdentifierType.ObjectCombinedWithProperty))
                {
                    throw new InvalidOperationException("Cannot read a Numeric64 when the value stored is of type " + m_type.ToString());
                }

                return m_numericIdentifier;
            }

            set { m_numericIdentifier = value; m_type = IdentifierType.Numeric64; }
        }

        /// <summary>
        /// Numeric ObjectId of the Node
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ObjectId")]
        public uint ObjectIdentifier
        {
            get
            {
                if (m_type != IdentifierType.ObjectCombinedWithProperty)
                {
                    throw new InvalidOperationException("Cannot read an ObjectId when the value stored is of type " + m_type.ToString());
                }
                return GetObjectId();
            }
        }

        /// <summary>
        /// Numeric PropertyId of the Node
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "PropertyId")]
        public ushort PropertyIdentifier
        {
            get
            {
                if (m_type != IdentifierType.ObjectCombinedWithProperty)
                {
                    throw new InvalidOperationException("Cannot read a PropertyId when the value stored is of type " + m_type.ToString());
                }
                return GetPropertyId();
            }
        }

        public String StringIdentifier
        {
            get
            {
                if (m_type != IdentifierType.String)
                {
                    throw new InvalidOperationException("Cannot read a String identifier when the value stored is of type " + m_type.ToString());
                }

                return (String)m_opaqueIdentifier;
            }
            set { m_opaqueIdentifier = value; m_numericIdentifier = 0; m_type = IdentifierType.String; }
        }

        public Guid GuidIdentifier
        {
            get
            {
                if (m_type != IdentifierType.Guid)
                {
                    throw new InvalidOperationException("Cannot read a Guid identifier when the value stored is of type " + m_type.ToString());
                }

                return (Guid)m_opaqueIdentifier;
            }
            set { m_opaqueIdentifier = value; m_numericIdentifier = 0; m_type = IdentifierType.Guid; }
        }

        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ByteArray")]
        public byte[] GetByteArrayIdentifier()
        {
            if (m_type != IdentifierType.ByteArray)
            {
                throw new InvalidOperationException("Cannot read a ByteArray identifier when the value stored is of type " + m_type.ToString());
            }

            // Returns the stored array itself, not a copy, so changes made through it alter
            // equality and hashing.
            return (byte[])m_opaqueIdentifier;
        }

        /// <summary>
        /// Tries to parse a <see cref="IdentifierType.ObjectCombinedWithProperty"/> NodeIdentifier (namespace included) from a byte array
        /// </summary>
        /// <param name="byteArray">The byte array (8 bytes length) to be decoded</param>
        /// <param name="namespaceIndex">The namespace index to be used if decoding is successful</param>
        /// <param name="identifier">The decoded <see cref="IdentifierType.ObjectCombinedWithProperty"/> NodeIdentifier (if the decoding is successful) or null (if not)</param>
        /// <exception cref="ArgumentNullException">If <paramref name="byteArray"/> parameter is null</exception>
        /// <returns><c>true</c> if decoding is successful or <c>false</c> if not</returns>
        public static bool TryDecodeObjectPropertyIdentifier(byte[] byteArray, ushort namespaceIndex, out NodeIdentifier identifier)
        {
            if (byteArray == null)
            {
                throw new ArgumentNullException("byteArray");
            }

            // A wrong length or a missing signature is reported by returning false with Null, not
            // by an exception. Only a null array throws.
            if (byteArray.Length != ObjectAndPropertyIdEncodingSize)
            {
                identifier = NodeIdentifier.Null;
                return false;
            }

            if (byteArray[ObjectAndPropertyIdEncodingSize - 2] != SignatureLSB || byteArray[ObjectAndPropertyIdEncodingSize - 1] != SignatureMSB)
            {
                identifier = NodeIdentifier.Null;
                return false;
            }

            // Little-endian: bytes 0-1 hold the property id and bytes 2-5 the object id.
            ushort propertyId = (ushort)(byteArray[0] | (byteArray[1] << 8));
            uint objectId = (uint)(byteArray[2] | (byteArray[3] << 8) | (byteArray[4] << 16) | (byteArray[5] << 24));

            identifier = new NodeIdentifier(objectId, propertyId, namespaceIndex);
            return true;
        }
        
        /// <summary>
        /// Tries to encode the the current <see cref="IdentifierType.ObjectCombinedWithProperty"/> NodeIdentifier instance to binary
        /// </summary>
        /// <exception cref="InvalidOperationException">If the current instance is not of IdentifierType <see cref="IdentifierType.ObjectCombinedWithProperty"/></exception>
        /// <returns>The binary encoded NodeIdentifier</returns>
        public byte[] EncodeObjectPropertyIdentifier()
        {
            if (IdentifierType != IdentifierType.ObjectCombinedWithProperty)
            {
                throw new InvalidOperationException("The Identifier Type of the Node Identifier must be Object Combined With Property");
            }

            // The layout mirrors TryDecodeObjectPropertyIdentifier: property id and object id,
            // both little-endian, then the two signature bytes. Example: object 0x01020304 with
            // property 0x0506 encodes as 06 05 04 03 02 01, then SignatureLSB and SignatureMSB.
            return new byte[ObjectAndPropertyIdEncodingSize]
            {
                (byte)(PropertyIdentifier & 0x00FF),
                (byte)((PropertyIdentifier & 0xFF00) >> 8),
                (byte)(ObjectIdentifier & 0x000000FF),
                (byte)((ObjectIdentifier & 0x0000FF00) >> 8),
                (byte)((ObjectIdentifier & 0x00FF0000) >> 16),
                (byte)((ObjectIdentifier & 0xFF000000) >> 24),
                SignatureLSB,
                SignatureMSB,
            };
        }

        public override bool Equals(object obj)
        {
            NodeIdentifier identifier = obj as NodeIdentifier;

            // For any other type, identifier is null, and a non-null instance compared with null
            // through != gives true, so the result is false.
            if (obj == null || this != identifier)
            {
                return false;
            }

            return true;
        }

        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public override Int32 GetHashCode()
        {
            // WARNING: This hash function doesn't prevent hash colisions in all namespaces.
            // Just use it for namespaces with just a few nodes

            switch (IdentifierType)
            {
                case IdentifierType.Numeric32:
                    {
                        // Only the low 2 bits of the namespace (bits 0-1) and the low 24 bits of
                        // the value (bits 7-30) are kept. Bit 31 is never set, so the hash is
                        // never negative. Example: value 5 in namespace 1 gives 1 | (5 << 7) =
                        // 641.
                        return 0
                            | ((m_namespaceIndex) & 0x3)
                            | (int)((m_numericIdentifier & 0xFFFFFF) << 7);
                    }
                case IdentifierType.Numeric64:
                    {
                        return 0
                            | ((m_namespaceIndex) & 0x3)
                            | (int)((m_numericIdentifier & 0xFFFFFF) << 7);
                    }
                // Also puts the low 5 bits of the property id at bits 2-6. Example: object 3,
                // property 2, namespace 0 gives (2 << 2) | (3 << 7) = 392.
                case IdentifierType.ObjectCombinedWithProperty:
                    {
                        return 0
                            | ((m_namespaceIndex) & 0x3)
                            | ((GetPropertyId() & 0x1F) << 2)
                            | (((int)GetObjectId() & 0xFFFFFF) << 7);
                    }
                case IdentifierType.ByteArray:
                    {
                        if (m_opaqueIdentifier == null)
                        {
                            return 0;
                        }

                        byte[] bytes = GetByteArrayIdentifier();

                        // The byte sum starts at 1 and ignores order, so {1, 2} and {2, 1} both
                        // hash to 4. Permutations of the same bytes always collide.
                        int sum = 1;

                        for (int ii = 0; ii < bytes.Length; ii++)
                        {
                            sum += bytes[ii];
                        }

                        return sum;
                    }

                case IdentifierType.Guid:
                    {
                        return GuidIdentifier.GetHashCode();
                    }

                case IdentifierType.String:
                    {
                        return StringIdentifier.GetHashCode();
                    }

                // An undefined type value throws here instead of returning a hash, hence the
                // suppressed CA1065 warning.
                default:
                    {
                        throw new InvalidOperationException("Invalid Identifier Type");
                    }
            }
        }

        public static bool operator ==(NodeIdentifier node1, NodeIdentifier node2)
        {
            if ((object)node1 == null && (object)node2 == null)
            {
                return true;
            }
            if ((object)node1 == null || (object)node2 == null)
            {
                return false;
            }

            // Type, namespace and the numeric field are compared for every type. String, Guid and
            // ByteArray values built through their constructors have a zero numeric field on both
            // sides.
            if (node1.IdentifierType != node2.IdentifierType)
            {
                return false;
            }

            if (node1.m_namespaceIndex != node2.m_namespaceIndex)
            {
                return false;
            }

            if (node1.m_numericIdentifier != node2.m_numericIdentifier)
            {
                return false;
            }

            switch (node1.IdentifierType)
            {
                case IdentifierType.Numeric32:
                case IdentifierType.Numeric64:
                case IdentifierType.ObjectCombinedWithProperty:
                    {
                        // When comparing numerics, there is no other checking to do.
                        return true;
                    }
                case IdentifierType.ByteArray:
                    {
                        byte[] array1 = node1.GetByteArrayIdentifier();
                        byte[] array2 = node2.GetByteArrayIdentifier();

                        return AreArraysEqual(array1, array2);
                    }
                case IdentifierType.Guid:
                    {
                        return node1.GuidIdentifier == node2.GuidIdentifier;
                    }

                case IdentifierType.String:
                    {
                        return node1.StringIdentifier == node2.StringIdentifier;
                    }
                default:
                    {
                        // Already checked the types. No need to do anything.
                        return false;
                    }
            }
        }

        private static bool AreArraysEqual(byte[] array1, byte[] array2)
        {
            if (array1 == null && array2 == null)
            {
                return true;
            }

            if (array1 == null || array2 == null)
            {
                return false;
            }

            if (array1.Length != array2.Length)
            {
                return false;
            }

            for (int ii = 0; ii < array1.Length; ii++)
            {
                if (array1[ii] != array2[ii])
                {
                    return false;
                }
            }

            return true;
        }

        public static bool operator !=(NodeIdentifier node1, NodeIdentifier node2)
        {
            return !(node1 == node2);
        }

        private uint GetObjectId()
        {
            return (uint)(m_numericIdentifier >> 32);
        }

        private ushort GetPropertyId()
        {
            return (ushort)(m_numericIdentifier & (ulong)0x0000FFFF);
        }

        /// <summary>
        /// Null is a Numeric32 with value 0 in namespace 0, because the int literals bind to the
        /// uint overload. It is one shared instance with public setters, so changing it changes
        /// Null everywhere.
        /// </summary>
        private static NodeIdentifier s_null = new NodeIdentifier(0, 0);

        /// <summary>
        /// Returns a node identifier that is an empty identifier.
        /// </summary>
        public static NodeIdentifier Null
        {
            get { return s_null; }
        }

        public static bool IsNull(NodeIdentifier nodeId)
        {
            // The comparison is by value, so any Numeric32 identifier with value 0 in namespace 0
            // counts as null, not only the Null instance.
            return nodeId == null || nodeId == Null;
        }

        public bool Equals(NodeIdentifier other)
        {
            return this == other;
        }

        public override string ToString()
        {
            // Example: a Numeric32 with value 17 in namespace 2 prints "Numeric32, ns=2, val=17".
            string result = IdentifierType.ToString() + ", ns=" + m_namespaceIndex.ToString() + ", val=";

            // This is a value comparison, so every Numeric32 0 in namespace 0 prints val=null.
            if (this == Null)
            {
                result += "null";
                return result;
            }

            switch (IdentifierType)
            {
                case IdentifierType.Numeric32:
                case IdentifierType.Numeric64:
                    result += m_numericIdentifier.ToString();
                    break;
                case IdentifierType.ObjectCombinedWithProperty:
                    result = result + "{ObjectId=" + GetObjectId().ToString() + ", PropertyId=" + GetPropertyId().ToString() + "}";
                    break;
                case IdentifierType.String:
                case IdentifierType.Guid:
                case IdentifierType.ByteArray:
                    result += m_opaqueIdentifier.ToString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Always returns a new instance. The byte-array constructor copies again, so the result
        /// does not share storage with this one.
        /// </summary>
        public NodeIdentifier ToNamespace(ushort newNamespace)
        {
            switch (this.IdentifierType)
            {
                case IdentifierType.ByteArray:
                    {
                        return new NodeIdentifier(this.GetByteArrayIdentifier(), newNamespace);
                    }

                case IdentifierType.Guid:
                    {
                        return new NodeIdentifier(this.GuidIdentifier, newNamespace);
                    }

                case IdentifierType.Numeric32:
                    {
                        return new NodeIdentifier(this.Numeric32Identifier, newNamespace);
                    }
                case IdentifierType.Numeric64:
                    {
                        return new NodeIdentifier(this.Numeric64Identifier, newNamespace);
                    }
                case IdentifierType.ObjectCombinedWithProperty:
                    {
                        return new NodeIdentifier(this.ObjectIdentifier, this.PropertyIdentifier, newNamespace);
                    }
                case IdentifierType.String:
                    {
                        return new NodeIdentifier(this.StringIdentifier, newNamespace);
                    }
            }

            throw new InvalidOperationException("Invalid Identifier Type");
        }

        #region IXmlSerializable Members
        /// <summary>
        /// Returns no XML Schema for the NodeIdentifier.
        /// </summary>
        /// <returns>
        /// Always null.
        /// </returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"></see> stream from which the object is deserialized.</param>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            reader.MoveToContent();

            // The attribute names ns, type and value must match those written by WriteXml. A
            // missing ns or value attribute makes the parse calls throw.
            m_namespaceIndex = UInt16.Parse(reader.GetAttribute("ns"), CultureInfo.InvariantCulture);
            // Enum.Parse here is case-sensitive and also accepts numeric strings. A number outside
            // the enum therefore passes this line and reaches the default case below.
            m_type = (IdentifierType)Enum.Parse(typeof(IdentifierType), reader.GetAttribute("type"));

            switch (m_type)
            {
                case IdentifierType.Numeric32:
                case IdentifierType.Numeric64:
                case IdentifierType.ObjectCombinedWithProperty:
                    // ObjectCombinedWithProperty round-trips as its packed 64-bit value, not as
                    // separate object and property ids.
                    m_numericIdentifier = UInt64.Parse(reader.GetAttribute("value"), CultureInfo.InvariantCulture);
                    break;

                case IdentifierType.Guid:
                    m_opaqueIdentifier = new Guid(reader.GetAttribute("value"));
                    break;

                case IdentifierType.String:
                    m_opaqueIdentifier = reader.GetAttribute("value");
                    break;

                case IdentifierType.ByteArray:
                    m_opaqueIdentifier = Convert.FromBase64String(reader.GetAttribute("value"));
                    break;

                default:
                    throw new InvalidOperationException();
            }

            // Moves past the element, so the serializer reads on from the next one.
            reader.Skip();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"></see> stream to which the object is serialized.</param>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            // Only attributes are written; the serializer calling WriteXml writes the enclosing
            // element.
            writer.WriteAttributeString("ns", m_namespaceIndex.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("type", m_type.ToString());

            switch (m_type)
            {
                case IdentifierType.Numeric32:
                case IdentifierType.Numeric64:
                case IdentifierType.ObjectCombinedWithProperty:
                    writer.WriteAttributeString("value", m_numericIdentifier.ToString(CultureInfo.InvariantCulture));
                    break;

                case IdentifierType.String:
                case IdentifierType.Guid:
                    // Guid.ToString gives the hyphenated form that the Guid(string) constructor in
                    // ReadXml accepts.
                    writer.WriteAttributeString("value", m_opaqueIdentifier.ToString());
                    break;

                case IdentifierType.ByteArray:
                    writer.WriteAttributeString("value", Convert.ToBase64String((byte[])m_opaqueIdentifier));
                    break;

                default:
                    throw new InvalidOperationException();
            }
        }
        #endregion

        // Signature bytes closing an encoded object/property identifier
        private const byte SignatureLSB = 0xFE;
        private const byte SignatureMSB = 0xCA;
        private const int ObjectAndPropertyIdEncodingSize = 8;

    }
    #endregion
}
