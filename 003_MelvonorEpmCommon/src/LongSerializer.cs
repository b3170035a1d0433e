/*
 * Writes a signed 64-bit value in the fewest bytes that hold it: 1, 2, 4 or 8. The width is chosen
 * once in the constructor and exposed as UsedBytes. Write emits only the value bytes, so a reader
 * must keep UsedBytes and pass it to the static Read.
 */
using System;
using System.IO;

namespace Melvonor.Epm.Common
{
  [System.CLSCompliant(false)]
  public class LongSerializer : INumberSerializer
  {
    private long m_value;
    private UsedByteCount m_usedBytes;

    public LongSerializer(long value)
    {
      m_value = value;
      VerifyValueSize();
    }

    /// <summary>
    /// Picks the narrowest signed range that holds the value; e.g. 127 takes 1 byte, 200 and -129
    /// take 2 bytes, and 3000000000 takes 8 bytes.
    /// </summary>
    internal void VerifyValueSize()
    {
      if ((m_value >= sbyte.MinValue) && (m_value <= sbyte.MaxValue))
      {
        m_usedBytes = UsedByteCount.Is1Byte;
      }
      else if ((m_value >= short.MinValue) && (m_value <= short.MaxValue))
      {
        m_usedBytes = UsedByteCount.Is2Bytes;
      }
      else if ((m_value >= int.MinValue) && (m_value <= int.MaxValue))
      {
        m_usedBytes = UsedByteCount.Is4Bytes;
      }
      else
      {
        m_usedBytes = UsedByteCount.Is8Bytes;
      }
    }

    /// <summary>
    /// Narrow reads are sign-extended to long, so -5 written in one byte comes back as -5; any
    /// width other than the three narrow ones reads 8 bytes.
    /// </summary>
    public static long Read(BinaryReader reader, UsedByteCount usedBytes)
    {
      if (reader == null)
      {
        throw new ArgumentNullException("reader");
      }

      switch (usedBytes)
      {
        case UsedByteCount.Is1Byte:
          return reader.ReadSByte();
        case UsedByteCount.Is2Bytes:
          return reader.ReadInt16();
        case UsedByteCount.Is4Bytes:
          return reader.ReadInt32();
        default:
          return reader.ReadInt64();
      }
    }

    public UsedByteCount UsedBytes
    {
      get
      {
        return m_usedBytes;
      }
    }

    public long Value
    {
      get
      {
        return m_value;
      }
    }      

    public void Write(BinaryWriter writer)
    {
      if (writer == null)
      {
        throw new ArgumentNullException("writer");
      }

      // Each narrowing cast is lossless because VerifyValueSize chose a range that holds the
      // value.
      switch (m_usedBytes)
      {
        case UsedByteCount.Is1Byte:
          writer.Write((sbyte)m_value);
          return;
        case UsedByteCount.Is2Bytes:
          writer.Write((short)m_value);
          return;
        case UsedByteCount.Is4Bytes:
          writer.Write((int)m_value);
          return;
      }
      writer.Write(m_value);
    }

    /// <summary>
    /// Same byte layout as the BinaryWriter overload, written to an IStreamWriter.
    /// </summary>
    public void Write(IStreamWriter writer)
    {
      if (writer == null)
      {
        throw new ArgumentNullException("writer");
      }

      switch (m_usedBytes)
      {
        case UsedByteCount.Is1Byte:
          writer.Write((sbyte)m_value);
          return;
        case UsedByteCount.Is2Bytes:
          writer.Write((short)m_value);
          return;
        case UsedByteCount.Is4Bytes:
          writer.Write((int)m_value);
          return;
      }
      writer.Write(m_value);
    }
  }
}
