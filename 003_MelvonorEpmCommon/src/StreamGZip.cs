/*
 * Compresses and decompresses whole byte arrays in memory with GZip, and checks whether an array
 * decompresses without error. Decompression and validation read in 8192-byte blocks until the
 * stream reports no more data. Validation throws the output away and turns data or IO errors into
 * false.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Melvonor.Epm.Common
{

    public sealed class StreamGZip
    {

        private const int BufferBlockSize = 8192;

        private StreamGZip()
        {
        }

        public static byte[] CompressStream(byte[] toCompress)
        {
            using (var memoryOut = new MemoryStream())
            {
                // leaveOpen is true so memoryOut survives when the GZipStream is disposed.
                // Disposing it writes the final block and the footer, and ToArray runs after that
                // so the output is complete.
                using (var compressionStream = new GZipStream(memoryOut, CompressionMode.Compress, true))
                {
                    compressionStream.Write(toCompress, 0, toCompress.Length);
                }
                return memoryOut.ToArray();
            }
        }

        public static byte[] DecompressStream(byte[] toDecompress)
        {
            using (GZipStream mStream = new GZipStream(new MemoryStream(toDecompress), CompressionMode.Decompress))
            {
                byte[] buffer = new byte[BufferBlockSize];
                using (MemoryStream tempResult = new MemoryStream())
                {
                    int length = 0;
                    do
                    {
                        // Read can return fewer bytes than requested, so only the returned count
                        // is written, and 0 ends the loop.
                        length = mStream.Read(buffer, 0, BufferBlockSize);
                        if (length > 0)
                        {
                            tempResult.Write(buffer, 0, length);
                        }
                    } while (length > 0);
                    return tempResult.ToArray();

                }
            }
        }

        /// <summary>
        /// Only InvalidDataException and IOException are caught; others, such as
        /// ArgumentNullException for a null array, propagate.
        /// </summary>
        public static bool ValidateStream(byte[] toValidate)
        {
            try
            {
                using (GZipStream mStream = new GZipStream(new MemoryStream(toValidate), CompressionMode.Decompress))
                {
                    byte[] buffer = new byte[BufferBlockSize];
                    while (mStream.Read(buffer, 0, BufferBlockSize) > 0)
                    {
                    }
                    // No exceptions. Valid data.
                    return true;
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is IOException)
            {
                // Exception on decompression. Trivial eviction of bad data. (No Gzip header, CRC functions).
                return false;
            }
        }
    }
}
