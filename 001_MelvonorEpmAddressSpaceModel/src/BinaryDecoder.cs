/*
 * Reads back the BinaryEncoder format. A one-byte tag selects the built-in type, and the value
 * follows in little-endian order. Strings and byte strings arrive as an Int32 length followed by
 * that many bytes, with -1 meaning null. Nothing marks where a variant ends, so ReadVariant calls
 * must match, in order, the variants that were written.
 */
using System;
using System.IO;
using System.Text;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Reads variants written by BinaryEncoder; the stream is left open on Dispose.
    /// </summary>
    public class BinaryDecoder : IDisposable
    {
        private readonly BinaryReader m_reader;

        public BinaryDecoder(Stream stream)
        {
            // Passing true leaves the stream open when the reader is disposed. Strings are decoded
            // by ReadString, not by BinaryReader's own string reads.
            m_reader = new BinaryReader(stream, Encoding.UTF8, true);
        }

        /// <summary>
        /// Reads the type tag and rebuilds the variant through the constructor for that type.
        /// </summary>
        public Variant ReadVariant()
        {
            BuiltInType builtInType = (BuiltInType)m_reader.ReadByte();

            switch (builtInType)
            {
                case BuiltInType.Null: return Variant.Null;
                case BuiltInType.Boolean: return new Variant(m_reader.ReadBoolean());
                case BuiltInType.Byte: return new Variant(m_reader.ReadByte());
                case BuiltInType.Int32: return new Variant(m_reader.ReadInt32());
                case BuiltInType.Int64: return new Variant(m_reader.ReadInt64());
                case BuiltInType.Double: return new Variant(m_reader.ReadDouble());
                case BuiltInType.DateTime: return new Variant(DateTime.FromBinary(m_reader.ReadInt64()));
                // A Guid is always 16 raw bytes with no length prefix.
                case BuiltInType.Guid: return new Variant(new Guid(m_reader.ReadBytes(16)));
                case BuiltInType.String: return new Variant(ReadString());
                case BuiltInType.ByteString: return new Variant(ReadByteString());
                case BuiltInType.NodeIdentifier: return new Variant(ReadNodeIdentifier());
            }

            // A tag that no case lists ends up here, and the bytes that follow it are left unread.
            throw new InvalidOperationException("Cannot decode a variant of type " + builtInType.ToString());
        }

        private string ReadString()
        {
            byte[] bytes = ReadByteString();
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        private byte[] ReadByteString()
        {
            int length = m_reader.ReadInt32();

            // Any negative length reads as null, matching the -1 the encoder writes for null. A
            // length of zero gives an empty array, not null.
            if (length < 0)
            {
                return null;
            }

            byte[] bytes = m_reader.ReadBytes(length);

            // ReadBytes returns fewer bytes at the end of the stream rather than throwing, so a
            // short read is turned into an exception here.
            if (bytes.Length != length)
            {
                throw new EndOfStreamException();
            }

            return bytes;
        }

        private NodeIdentifier ReadNodeIdentifier()
        {
            IdentifierType identifierType = (IdentifierType)m_reader.ReadByte();
            ushort namespaceIndex = m_reader.ReadUInt16();

            switch (identifierType)
            {
                case IdentifierType.Numeric32: return new NodeIdentifier(m_reader.ReadUInt32(), namespaceIndex);
                case IdentifierType.Numeric64: return new NodeIdentifier(m_reader.ReadUInt64(), namespaceIndex);
                // This kind uses the same 64-bit payload as Numeric64, so IdentifierType is then
                // set explicitly to keep the kind through the round trip.
                case IdentifierType.ObjectCombinedWithProperty:
                    return new NodeIdentifier(m_reader.ReadUInt64(), namespaceIndex) { IdentifierType = IdentifierType.ObjectCombinedWithProperty };
                case IdentifierType.String: return new NodeIdentifier(ReadString(), namespaceIndex);
                case IdentifierType.Guid: return new NodeIdentifier(new Guid(m_reader.ReadBytes(16)), namespaceIndex);
                case IdentifierType.ByteArray: return new NodeIdentifier(ReadByteString(), namespaceIndex);
            }

            throw new InvalidOperationException("Invalid Identifier Type");
        }

        public void Dispose()
        {
            m_reader.Dispose();
        }
    }
}
