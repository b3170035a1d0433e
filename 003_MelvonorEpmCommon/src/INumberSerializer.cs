using System.IO;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The number serializer calculates the necessary numbers to
    /// reference a specific stream size. It can either represent
    /// pointers or indices to a stream. It is better suited to dynamic
    /// collection sizing.
    /// </summary>
    public interface INumberSerializer
    {
        /// <summary>
        /// The amount of bytes used by this number serializer to hold the current number.
        /// </summary>
        UsedByteCount UsedBytes { get; }

        /// <summary>
        /// Writes the current serializer state (number and magic byte) to the
        /// supplied binary writer.
        /// </summary>
        void Write(BinaryWriter writer);

        /// <summary>
        /// Writes the current serializer state (number and magic byte) to the
        /// supplied stream writer.
        /// </summary>
        void Write(IStreamWriter writer);
    }
}
