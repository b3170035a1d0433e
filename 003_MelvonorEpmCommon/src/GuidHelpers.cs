/*
 * Provides an extension that flips every bit of a Guid's 16 bytes; applying it twice gives back
 * the original Guid.
 */
using System;

namespace Melvonor.Epm.Common
{
    public static class GuidHelpers
    {
        /// <summary>
        /// Inverts each byte in a guid.
        /// </summary>
        public static Guid InvertGuid(this Guid id)
        {
            byte[] bytes = id.ToByteArray();

            for (int i = 0; i < bytes.Length; i++)
            {
                // ~ is bitwise NOT, so 0x0F becomes 0xF0.
                bytes[i] = (byte)~bytes[i];
            }

            return new Guid(bytes);
        }
    }
}
