/*
 * Converts text to and from compressed UTF-8 bytes through StreamGZip.
 */
using System;
using System.Text;

namespace Melvonor.Epm.Common
{
    public static class ResourceHelper
    {
        public static byte[] Compress(string content)
        {
            return StreamGZip.CompressStream(new UTF8Encoding().GetBytes(content));
        }

        public static string Decompress(byte[] content)
        {
            // Input failing StreamGZip validation raises InvalidOperationException before any
            // decompression is attempted.
            if (!StreamGZip.ValidateStream(content))
            {
                throw new InvalidOperationException("Resource content compressed stream is not valid");
            }
            return new UTF8Encoding().GetString(StreamGZip.DecompressStream(content));
        }
    }
}
