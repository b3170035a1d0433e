namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A writer of numbers to a stream, handed in by the caller of a number serializer.
    /// </summary>
    public interface IStreamWriter
    {
        void Write(sbyte value);

        void Write(short value);

        void Write(int value);

        void Write(long value);

        void Write(byte value);

        void Write(ushort value);

        void Write(uint value);

        void Write(ulong value);
    }
}
