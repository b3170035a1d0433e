/*
 * Builds and reads node ids whose byte-array identifier is a chain of encoded parts. Each part is
 * a type byte, a two-byte namespace index (low byte first) and a payload: four bytes for
 * Numeric32, eight for ObjectCombinedWithProperty. Append encodes the parent and each child and
 * joins the bytes in order. A byte-array child is copied as is, so appending a hierarchical id
 * adds all of its parts. Parts walks the same bytes back with Decode. For example, a Numeric32
 * parent plus two Numeric32 children gives 21 bytes, which yield three ids.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Melvonor.Epm.AddressSpaceModel
{
    public static class HierarchicalNodeIdentifier
    {
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static bool IsEncodedAsHierarchical(this NodeIdentifier nodeId)
        {
            if (nodeId == null)
            {
                throw new System.ArgumentNullException(nameof(nodeId));
            }

            if (nodeId.IdentifierType != IdentifierType.ByteArray)
            {
                return false;
            }

            // Fewer than 4 bytes cannot hold a type byte, namespace and any payload.
            byte[] source = nodeId.GetByteArrayIdentifier();

            if (source.Length < 4)
            {
                return false;
            }

            int position = 0;

            try
            {
                // Only the first part is decoded; bytes after it are not checked. Any decode
                // exception, such as a truncated payload or an unknown type byte, means false.
                Decode(source, ref position);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static NodeIdentifier Append(this NodeIdentifier parentId, uint childId, ushort childNamespaceIndex)
        {
            return parentId.Append(new[] {new NodeIdentifier(childId, childNamespaceIndex)});
        }

        public static NodeIdentifier Append(this NodeIdentifier parentId, params uint[] children)
        {
            // Children given as bare numbers go in the LocalServer namespace.
            return parentId.Append(children.Select(id => new NodeIdentifier(id, ReservedNamespaceIndexes.LocalServer)).ToArray());
        }

        public static NodeIdentifier Append(this NodeIdentifier parentId, params NodeIdentifier[] children)
        {
            if (parentId == null)
            {
                throw new System.ArgumentNullException(nameof(parentId));
            }

            byte[] parent = Encode(parentId);
            byte[][] childIds = children.Select(c => Encode(c)).ToArray();
            int offset = 0;
            // The result length is the sum of the encoded lengths. For example, 7 for a Numeric32
            // parent plus 11 for an ObjectCombinedWithProperty child gives 18.
            byte[] result = new byte[parent.Length + childIds.Sum(c => c.Length)];
            System.Array.Copy(parent, result, parent.Length);
            offset += parent.Length;
            
            for (int i = 0; i < childIds.Length; i++)
            {
                var childId = childIds[i];
                System.Array.Copy(childId, 0, result, offset, childId.Length);
                offset += childId.Length;
            }

            // The result is a byte-array id in the parent's namespace; each part's own namespace
            // stays inside the bytes.
            return new NodeIdentifier(result, parentId.NamespaceIndex);
        }

        /// <summary>
        /// Because this is an iterator, the non-byte-array check runs only when enumeration starts,
        /// not at the call.
        /// </summary>
        public static IEnumerable<NodeIdentifier> Parts(this NodeIdentifier nodeId)
        {
            if (nodeId.IdentifierType != IdentifierType.ByteArray)
            {
                throw new System.InvalidOperationException();
            }

            byte[] bytes = nodeId.GetByteArrayIdentifier();
            int position = 0;

            // Each Decode advances position past one part, and the loop ends when the bytes are
            // used up.
            do
            {
                yield return Decode(bytes, ref position);
            } 
            while (position < bytes.Length);
        }

        private static NodeIdentifier Decode(byte[] nodeId, ref int position)
        {
            var identifierType = (IdentifierType)nodeId[position];
            position++;
            // Reads the namespace with BitConverter right after the type byte and moves the
            // position 3 bytes in total before the payload.
            var namespaceIndex = System.BitConverter.ToUInt16(nodeId, position);
            position += 2;

            switch (identifierType)
            {
                case IdentifierType.Numeric32:
                    uint num = System.BitConverter.ToUInt32(nodeId, position);
                    position += 4;
                    return new NodeIdentifier(num, namespaceIndex);
                case IdentifierType.ObjectCombinedWithProperty:
                    ulong longNum = System.BitConverter.ToUInt64(nodeId, position);
                    position += 8;
                    // The 64-bit constructor is followed by an explicit type, so the decoded id
                    // keeps the ObjectCombinedWithProperty type that was encoded.
                    return new NodeIdentifier(longNum, namespaceIndex) {IdentifierType = IdentifierType.ObjectCombinedWithProperty };
            }

            // Any other type byte cannot be decoded and throws.
            throw new System.InvalidOperationException();
        }

        private static byte[] Encode(NodeIdentifier nodeId)
        {
            IdentifierType idType = nodeId.IdentifierType;
            ushort ns = nodeId.NamespaceIndex;
            byte[] resultId = null;

            switch (idType)
            {
				case IdentifierType.Numeric32:
					{
						uint id = nodeId.Numeric32Identifier;
						resultId = new byte[7];
						// Lays out 7 bytes: type, namespace low and high byte, then the 32-bit id
						// low byte first.
						resultId[0] = (byte)idType;
						resultId[1] = (byte)ns;
						resultId[2] = (byte)(ns >> 8);
						resultId[3] = (byte)id;
						resultId[4] = (byte)(id >> 8);
						resultId[5] = (byte)(id >> 16);
						resultId[6] = (byte)(id >> 24);
						break;
					}
				case IdentifierType.ObjectCombinedWithProperty:
					{
						unchecked
						{
							ulong id = nodeId.Numeric64Identifier;
							// The 8 id bytes come from BitConverter and go after the 3 header
							// bytes, filling all 11.
							byte[] idBuff = System.BitConverter.GetBytes(id);

							resultId = new byte[11];
							resultId[0] = (byte)idType;
							resultId[1] = (byte)ns;
							resultId[2] = (byte)(ns >> 8);
							System.Array.Copy(idBuff, 0, resultId, 3, idBuff.Length);
							break;
						}
					}
                case IdentifierType.ByteArray:
                    // A byte-array id is returned unchanged, which lets hierarchical ids nest by
                    // concatenation.
                    resultId = nodeId.GetByteArrayIdentifier();
                    break;
                default:
                    // String, GUID and other id types cannot be encoded here and throw.
                    throw new System.InvalidOperationException();
            }

            return resultId;
        }
    }
}
