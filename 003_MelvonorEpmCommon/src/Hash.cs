/*
 * Computes the MD5 digest of a string. It writes the string into a memory stream with a
 * StreamWriter, whose default encoding is UTF-8 without a byte-order mark, and hashes those bytes.
 * The result is 16 bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Melvonor.Epm.Common
{
    public static class Hash
    {
        public static Byte[] ComputeMD5Hash(String password)
        {
            using (MemoryStream mStream = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(mStream))
                {
                    sw.Write(password);
                    sw.Flush();
                    // Flush first and then rewind: without the flush the text may still sit in the
                    // writer, and without the rewind Read starts at the end and copies nothing.
                    mStream.Seek(0, SeekOrigin.Begin);
                    Byte[] inputBytes = new Byte[mStream.Length];
                    mStream.Read(inputBytes, 0, inputBytes.Length);
                    using (HashAlgorithm hs = new MD5CryptoServiceProvider())
                    {
                        return hs.ComputeHash(inputBytes);
                    }
                }
            }
        }
    }
}
