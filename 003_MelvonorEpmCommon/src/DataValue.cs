/*
 * Holds one sample: a value with server and source timestamps, a quality status code and a byte of
 * bit flags. It reads values from binary streams in two forms. Read and the TagByteControl
 * overload of ReadValue decode a bare value whose type and width come from the control. The other
 * ReadValue, WriteValue, CompareValues and TypecastValues hand off to DataValueHelper, which puts
 * a type byte in front of each value. Both forms touch only the value, and Clone fills a new
 * instance through CopyFrom, so both follow one copy rule.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract]
    public class DataValue : IEpmDataValue, ICloneable
    {

        #region Private members
        [DataMember]
        private DateTime m_serverTimestamp;
        [DataMember]
        private DateTime m_sourceTimestamp;
        [DataMember]
        private object m_value;
        /// <summary>
        /// Bit set of DataValueFlags: First, IsOutOfOrder, IsArtificial and IsDeleted each own one
        /// bit and leave the other bits untouched.
        /// </summary>
        [DataMember]
        private byte m_flags;
        
        /// <summary>
        /// An instance from the parameterless constructor reads as BadWaitingForInitialData until a
        /// quality is set; every other constructor overwrites this.
        /// </summary>
        [DataMember]
        private StatusCode m_quality = StatusCodes.BadWaitingForInitialData;

        #endregion

        #region .ctors
        /// <summary>
        /// Timestamps stay at default(DateTime), that is DateTime.MinValue, and the value stays
        /// null.
        /// </summary>
        public DataValue()
        {

        }

        public DataValue(object value)
        {
            // One clock read feeds both timestamps so they are exactly equal; two reads of UtcNow
            // could differ.
            DateTime timestamp = DateTime.UtcNow;

            m_serverTimestamp = timestamp;
            m_sourceTimestamp = timestamp;
            m_quality = StatusCodes.GoodCode;
            m_value = value;
        }

        /// <summary>
        /// Flags stay zero in every constructor, so First, IsOutOfOrder, IsArtificial and IsDeleted
        /// start false.
        /// </summary>
        public DataValue(DateTime serverTimestamp, DateTime sourceTimestamp, StatusCode quality, object value)
        {
            m_serverTimestamp = serverTimestamp;
            m_sourceTimestamp = sourceTimestamp;
            m_quality = quality;
            m_value = value;
        }

        public DataValue(DateTime timestamp, StatusCode quality, object value)
        {
            m_serverTimestamp = m_sourceTimestamp = timestamp;
            m_quality = quality;
            m_value = value;
        }

        #endregion

        /// <summary>
        /// Copies every field from value, flags included. An Annotation payload is deep-copied so
        /// the two instances never share one Annotation; any other payload, arrays included, is
        /// copied by reference.
        /// </summary>
        public void CopyFrom(DataValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            this.m_serverTimestamp = value.ServerTimestamp;
            this.m_sourceTimestamp = value.SourceTimestamp;
            this.m_quality = value.m_quality;
            this.m_flags = value.m_flags;

            Annotation annotationValue = value.m_value as Annotation;

            if (annotationValue != null)
            {
                // If this instance already holds an Annotation, that same object is updated in
                // place through its CopyFrom; otherwise a clone is stored.
                Annotation newValue = this.m_value as Annotation;
                if (null == newValue)
                {
                    this.m_value = (Annotation)annotationValue.Clone();
                }
                else
                {
                    newValue.CopyFrom(annotationValue);
                }
            }
            else
            {
                this.m_value = value.m_value;
            }
        }
                    
        #region Public members
        public DateTime ServerTimestamp
        {
            get { return m_serverTimestamp; }
            set { m_serverTimestamp = value; }
        }

        public DateTime SourceTimestamp
        {
            get { return m_sourceTimestamp; }
            set { m_sourceTimestamp = value; }
        }

        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public StatusCode Quality
        {
            get { return m_quality; }
            set { m_quality = value; }
        }

        public bool First
        {
            get
            {
                // True when the IsFirst bit is set, whatever the other bits hold.
                return ((m_flags & (byte)DataValueFlags.IsFirst) == (byte)DataValueFlags.IsFirst);
            }
            set
            {
                if (value)
                {
                    m_flags |= (byte)DataValueFlags.IsFirst;
                }
                else
                {
                    // ~ gives an int mask with every bit set except IsFirst; the cast to byte
                    // keeps the low eight bits, so only that one bit is cleared.
                    m_flags &= (byte)~DataValueFlags.IsFirst;
                }
            }
        }

        public bool IsOutOfOrder
        {
            get
            {
                return ((m_flags & (byte)DataValueFlags.IsOutOfOrder) == (byte)DataValueFlags.IsOutOfOrder);
            }
            set
            {
                if (value)
                {
                    m_flags |= (byte)DataValueFlags.IsOutOfOrder;
                }
                else
                {
                    m_flags &= (byte)~DataValueFlags.IsOutOfOrder;
                }
            }
        }

        public bool IsArtificial
        {
            get
            {
                return ((m_flags & (byte)DataValueFlags.IsArtificial) == (byte)DataValueFlags.IsArtificial);
            }
            set
            {
                if (value)
                {
                    m_flags |= (byte)DataValueFlags.IsArtificial;
                }
                else
                {
                    m_flags &= (byte)~DataValueFlags.IsArtificial;
                }
            }
        }

        public bool IsDeleted
        {
            get
            {
                return ((m_flags & (byte)DataValueFlags.IsDeleted) == (byte)DataValueFlags.IsDeleted);
            }
            set
            {
                if (value)
                {
                    m_flags |= (byte)DataValueFlags.IsDeleted;
                }
                else
                {
                    m_flags &= (byte)~DataValueFlags.IsDeleted;
                }
            }
        }
        #endregion

        #region Static Methods
        #region Read
        /// <summary>
        /// Both arguments are checked here and again in ReadValue; the decoded result, null
        /// included, overwrites m_value.
        /// </summary>
        public void Read(BinaryReader reader, TagByteControl control)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            m_value = ReadValue(reader, control);
        }

        /// <summary>
        /// The type comes from control.TagType. For example, TagType.Float reads four bytes into a
        /// float. TagType.Null, TagType.Undefined and any other type return null without reading,
        /// so the stream position does not move.
        /// </summary>
        public static object ReadValue(BinaryReader reader, TagByteControl control)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            switch (control.TagType)
            {
                case TagType.Bit:
                    {
                        // A Bit value is held in the control itself, so no byte is read from the
                        // stream.
                        return ReadBit(control);
                    }
                case TagType.Int:
                    {
                        return ReadSigned(reader, control);
                    }
                case TagType.UInt:
                    {
                        return ReadUnsigned(reader, control);
                    }
                case TagType.Float:
                    {
                        return ReadFloat(reader);
                    }
                case TagType.Double:
                    {
                        return ReadDouble(reader);
                    }
                case TagType.String:
                    {
                        return ReadString(reader);
                    }
                case TagType.DateTime:
                    {
                        return ReadDateTime(reader, control);
                    }
                case TagType.Null:
                    {
                        return null;
                    }
                case TagType.Undefined:
                default:
                    {
                        return null;
                    }
            }
        }

        private static bool ReadBit(TagByteControl control)
        {
            return control.Value;
        }

        private static Int64 ReadSigned(BinaryReader reader, TagByteControl control)
        {
            // The width passed to LongSerializer comes from control.ValueUsedBytes rather than a
            // fixed size.
            return LongSerializer.Read(reader, control.ValueUsedBytes);
        }

        private static UInt64 ReadUnsigned(BinaryReader reader, TagByteControl control)
        {
            return ULongSerializer.Read(reader, control.ValueUsedBytes);
        }

        private static float ReadFloat(BinaryReader reader)
        {
            return reader.ReadSingle();
        }

        private static double ReadDouble(BinaryReader reader)
        {
            return reader.ReadDouble();
        }

        private static string ReadString(BinaryReader reader)
        {
            // BinaryReader.ReadString expects a 7-bit encoded length prefix before the characters.
            return reader.ReadString();
        }

        private static DateTime ReadDateTime(BinaryReader reader, TagByteControl control)
        {
            // The integer is taken as a tick count and marked UTC; a count outside DateTime's
            // range makes the constructor throw ArgumentOutOfRangeException.
            return new DateTime(LongSerializer.Read(reader, control.ValueUsedBytes), DateTimeKind.Utc);
        }
        #endregion

        #region Write
        /// <summary>
        /// Throws ArgumentNullException when either argument is null; only Value changes.
        /// </summary>
        public static void ReadValue(DataValue valueToFill, BinaryReader reader)
        {
            DataValueHelper.Read(reader, valueToFill);
        }

        /// <summary>
        /// Types that DataValueHelper does not list are written as their ToString text.
        /// </summary>
        public static void WriteValue(DataValue valueToWrite, BinaryWriter writer)
        {
            DataValueHelper.Write(writer, valueToWrite);
        }
        #endregion

        #region Compare
        /// <summary>
        /// Two null values match. EqualsByQualityTimestampAndValue also compares quality and
        /// timestamp.
        /// </summary>
        public static bool CompareValues(DataValue first, DataValue second)
        {
            // Throws ArgumentNullException when either DataValue is null; timestamps, quality and
            // flags are not compared.
            return DataValueHelper.Compare(first, second);
        }
        #endregion

        #region Typecast

        public static void TypecastValues(IList<DataValue> dataValues, TagType targetType)
        {
            // Converts each element in place; one that cannot be converted keeps its value and is
            // marked BadTypeMismatch, and the loop goes on.
            DataValueHelper.Typecasts(targetType, dataValues);
        }
        #endregion
        #endregion

        #region Extra Methods
        /// <summary>
        /// Checks SourceTimestamp, Quality and then Value, and ignores ServerTimestamp and flags.
        /// The value check uses object.Equals, so a boxed Int32 5 and an Int64 5 differ, and two
        /// byte arrays match only when they are the same array.
        /// </summary>
        public static bool EqualsByQualityTimestampAndValue(DataValue first, DataValue second)
        {
            if (null == first)
            {
                if (null == second)
                {
                    return true;
                }
                return false;
            }
            else if (null == second)
            {
                return false;
            }

            if (first.SourceTimestamp != second.SourceTimestamp)
            {
                return false;
            }

            if (first.Quality != second.Quality)
            {
                return false;
            }

            if (first.Value == null)
            {
                if (second.Value == null)
                {
                    return true;
                }
                return false;
            }

            if (second.Value == null)
            {
                return false;
            }

            return first.Value.Equals(second.Value);
        }

        #endregion

        #region ICloneable implementation
        public object Clone()
        {
            DataValue result = new DataValue();

            result.CopyFrom(this);

            return result;
        }
        #endregion

    }
}
