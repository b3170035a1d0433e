/*
 * Converts a Variant to bytes and back through BinaryEncoder and BinaryDecoder over a
 * MemoryStream; GetVariant is the reverse of GetBytes.
 */
using System.IO;

namespace Melvonor.Epm.AddressSpaceModel
{
    public static class VariantSerializationHelpers
    {
        public static byte[] GetBytes(Variant variant)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var encoder = new BinaryEncoder(memoryStream))
                {
                    encoder.WriteVariant(variant);

                    // ToArray copies the stream's contents, so the returned array outlives both
                    // disposals.
                    return memoryStream.ToArray();
                }
            }
        }

        public static Variant GetVariant(byte[] value)
        {
            // The MemoryStream constructor throws ArgumentNullException for a null array.
            using (var memoryStream = new MemoryStream(value))
            {
                using (var decoder = new BinaryDecoder(memoryStream))
                {
                    return decoder.ReadVariant();
                }
            }
        }
    }
}
