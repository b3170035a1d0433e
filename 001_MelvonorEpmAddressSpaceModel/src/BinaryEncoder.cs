using System;
using System.IO;
using System.Text;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Writes variants to a stream: one BuiltInType byte, then the value, little-endian. Strings
    /// and byte strings are prefixed with their Int32 byte length, -1 for null. Every write goes
    /// straight to the stream, which is left open on Dispose.
    /// </summary>
    public class BinaryEncoder : IDisposable
    {
        private readonly BinaryWriter m_writer;

        public BinaryEncoder(Stream stream)
        {
            m_writer = new BinaryWriter(stream, Encoding.UTF8, true);
        }

        /// <summary>
        /// Writes the type tag of the variant followed by its value.
        /// </summary>
        public void WriteVariant(Variant variant)
        {
            BuiltInType builtInType = variant.BuiltInType;
            m_writer.Write((byte)builtInType);

            switch (builtInType)
            {
                case BuiltInType.Null: break;
                case BuiltInType.Boolean: m_writer.Write((bool)variant.Value); break;
                case BuiltInType.Byte: m_writer.Write((byte)variant.Value); break;
                case BuiltInType.Int32: m_writer.Write((int)variant.Value); break;
                case BuiltInType.Int64: m_writer.Write((long)variant.Value); break;
                case BuiltInType.Double: m_writer.Write((double)variant.Value); break;
                case BuiltInType.DateTime: m_writer.Write(((DateTime)variant.Value).ToBinary()); break;
                case BuiltInType.Guid: m_writer.Write(((Guid)variant.Value).ToByteArray()); break;
                case BuiltInType.String: WriteString((string)variant.Value); break;
                case BuiltInType.ByteString: WriteByteString((byte[])variant.Value); break;
                case BuiltInType.NodeIdentifier: WriteNodeIdentifier((NodeIdentifier)variant.Value); break;
                default: throw new InvalidOperationException("Cannot encode a variant of type " + builtInType.ToString());
            }
        }

        private void WriteString(string value)
        {
            WriteByteString(value == null ? null : Encoding.UTF8.GetBytes(value));
        }

        private void WriteByteString(byte[] value)
        {
            if (value == null)
            {
                m_writer.Write(-1);
                return;
            }

            m_writer.Write(value.Length);
            m_writer.Write(value);
        }

        /// <summary>
        /// The identifier type byte and the namespace index, then the identifier value.
        /// </summary>
        private void WriteNodeIdentifier(NodeIdentifier value)
        {
            m_writer.Write((byte)value.IdentifierType);
            m_writer.Write(value.NamespaceIndex);

            switch (value.IdentifierType)
            {
                case IdentifierType.Numeric32: m_writer.Write(value.Numeric32Identifier); break;
                case IdentifierType.Numeric64:
                case IdentifierType.ObjectCombinedWithProperty: m_writer.Write(value.Numeric64Identifier); break;
                case IdentifierType.String: WriteString(value.StringIdentifier); break;
                case IdentifierType.Guid: m_writer.Write(value.GuidIdentifier.ToByteArray()); break;
                case IdentifierType.ByteArray: WriteByteString(value.GetByteArrayIdentifier()); break;
                default: throw new InvalidOperationException("Invalid Identifier Type");
            }
        }

        public void Dispose()
        {
            m_writer.Dispose();
        }
    }
}
