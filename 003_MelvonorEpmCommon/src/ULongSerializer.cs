/*
 * Writes an unsigned 64-bit value in the fewest bytes that hold it: 1, 2, 4 or 8. The width is
 * fixed in the constructor and exposed as UsedBytes. Write emits only the value bytes, so a reader
 * must keep that width and pass it to the static Read.
 */
using System;
using System.IO;

namespace Melvonor.Epm.Common
{
  [System.CLSCompliant(false)]  
  public class ULongSerializer : INumberSerializer
  {
    private ulong m_value;
    private UsedByteCount m_usedBytes;

    public ULongSerializer(ulong value)
    {
      m_value = value;
      VerifyValueSize();
    }

    /// <summary>
    /// Picks the narrowest unsigned range that holds the value; e.g. 255 takes 1 byte, 256 takes 2,
    /// 65536 takes 4 and 4294967296 takes 8.
    /// </summary>
    internal void VerifyValueSize()
    {
      if (m_value <= (ulong)byte.MaxValue)
      {
        m_usedBytes = UsedByteCount.Is1Byte;
      }
      else if ((m_value > (ulong)byte.MaxValue) && (m_value <= ushort.MaxValue))
      {
        m_usedBytes = UsedByteCount.Is2Bytes;
      }
      else if ((m_value > (ulong)ushort.MaxValue) && (m_value <= uint.MaxValue))
      {
        m_usedBytes = UsedByteCount.Is4Bytes;
      }
      else
      {
        m_usedBytes = UsedByteCount.Is8Bytes;
      }
    }

    /// <summary>
    /// Narrow reads are zero-extended to ulong; a width outside the three narrow cases reads 8
    /// bytes.
    /// </summary>
    public static ulong Read(BinaryReader reader, UsedByteCount usedBytes)
    {
      if (reader == null)
      {
        throw new ArgumentNullException("reader");
      }

      switch(usedBytes)
      {
        case UsedByteCount.Is1Byte:
          return reader.ReadByte();
        case UsedByteCount.Is2Bytes:
          return reader.ReadUInt16();
        case UsedByteCount.Is4Bytes:
          return reader.ReadUInt32();
        default:
          return reader.ReadUInt64();
      }
    }

    public UsedByteCount UsedBytes
    {
      get
      {
        return m_usedBytes;
      }
    }

    public ulong Value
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

      // The casts keep every bit because the value already fits the chosen width.
      switch (m_usedBytes)
      {
        case UsedByteCount.Is1Byte:
          writer.Write((byte)m_value);
          return;
        case UsedByteCount.Is2Bytes:
          writer.Write((ushort)m_value);
          return;
        case UsedByteCount.Is4Bytes:
          writer.Write((uint)m_value);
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
          writer.Write((byte)m_value);
          return;
        case UsedByteCount.Is2Bytes:
          writer.Write((ushort)m_value);
          return;
        case UsedByteCount.Is4Bytes:
          writer.Write((uint)m_value);
          return;
      }
      writer.Write(m_value);
    }
  }
}
