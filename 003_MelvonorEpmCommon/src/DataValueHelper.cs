/*
 * Encodes a DataValue's Value as one type-tag byte followed by its payload, decodes that form,
 * compares two values by exact type and converts lists of values to a TagType. The extension
 * methods are thin wrappers over internal Read, Write, Compare and Typecasts, which DataValue's
 * static methods also call, so both entry points behave the same. Write and Read must agree tag by
 * tag: the payload layout written after a tag is the one Read expects after that tag byte.
 * Timestamps, quality and flags never enter the stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    public static class DataValueHelper
    {
        #region Read
        public static void ReadValue(this DataValue valueToFill, BinaryReader reader)
        {
            Read(reader, valueToFill);
        }

        #endregion

        #region Write
        public static void WriteValue(this DataValue valueToWrite, BinaryWriter writer)
        {
            Write(writer, valueToWrite);
        }

        #endregion

        #region Compare
        public static bool CompareValues(this DataValue first, DataValue second)
        {
            return Compare(first, second);
        }
        #endregion

        #region Typecast

        public static void TypecastValues(this IList<DataValue> dataValues, TagType targetType)
        {
            Typecasts(targetType, dataValues);
        }

        #endregion

        #region Implementation

        internal static void Read(BinaryReader reader, DataValue valueToFill)
        {
            if (valueToFill == null)
            {
                throw new ArgumentNullException("valueToFill");
            }

            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            DataValue dv = valueToFill;
            // The first byte selects the payload layout; each branch reads exactly that type's
            // bytes, so the stream ends up just past this value.
            byte type = reader.ReadByte();

            if (type == (byte)TypeCode.Empty)
            {
                dv.Value = null;
            }
            else if (type == (byte)TypeCode.SByte)
            {
                dv.Value = reader.ReadSByte();
            }
            else if (type == (byte)TypeCode.Int32)
            {
                dv.Value = reader.ReadInt32();
            }
            else if (type == (byte)TypeCode.UInt32)
            {
                dv.Value = reader.ReadUInt32();
            }
            else if (type == (byte)TypeCode.Int64)
            {
                dv.Value = reader.ReadInt64();
            }
            else if (type == (byte)TypeCode.UInt64)
            {
                dv.Value = reader.ReadUInt64();
            }
            else if (type == (byte)TypeCode.Double)
            {
                dv.Value = reader.ReadDouble();
            }
            else if (type == (byte)TypeCode.Decimal)
            {
                dv.Value = reader.ReadDecimal();
            }
            else if (type == (byte)TypeCode.DateTime)
            {
                // The payload is an OLE Automation date double; FromOADate returns a DateTime of
                // Kind Unspecified, whatever Kind was written.
                dv.Value = DateTime.FromOADate(reader.ReadDouble());
            }
            else if (type == (byte)TypeCode.Guid)
            {
                // Sixteen raw bytes with no length prefix, matching Guid.ToByteArray in Write.
                dv.Value = new Guid(reader.ReadBytes(16));
            }
            else if (type == (byte)TypeCode.Boolean)
            {
                dv.Value = reader.ReadBoolean();
            }
            else if (type == (byte)TypeCode.Byte)
            {
                dv.Value = reader.ReadByte();
            }
            else if (type == (byte)TypeCode.Int16)
            {
                dv.Value = reader.ReadInt16();
            }
            else if (type == (byte)TypeCode.UInt16)
            {
                dv.Value = reader.ReadUInt16();
            }
            else if (type == (byte)TypeCode.Single)
            {
                dv.Value = reader.ReadSingle();
            }
            else if (type == (byte)TypeCode.String)
            {
                dv.Value = reader.ReadString();
            }
            else if (type == (byte)TypeCode.ByteArray)
            {
                // A four-byte length comes before the bytes; ReadBytes returns a shorter array if
                // the stream ends first.
                int length = reader.ReadInt32();
                dv.Value = reader.ReadBytes(length);
            }
            else if(type == (byte)TypeCode.TimeSpan)
            {
                // Stored as a raw tick count, so the TimeSpan comes back exactly.
                var timeSpanTicks = reader.ReadInt64();
                dv.Value = TimeSpan.FromTicks(timeSpanTicks);
            }
            else
            {
                // An unknown tag leaves the reader just past that byte and Value unchanged.
                throw new SerializationException(
                    "Corrupted input stream. Data type " + type.ToString() + " not supported");
            }
        }

        internal static void Write(BinaryWriter writer, DataValue valueToWrite)
        {
            if (valueToWrite == null)
            {
                throw new ArgumentNullException("valueToWrite");
            }

            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            object value = valueToWrite.Value;

            if (null == value)
            {
                // Null is a lone Empty tag with no payload, which Read turns back into null.
                writer.Write((byte)TypeCode.Empty);
                return;
            }

            // GetType gives the exact runtime type, so an enum backed by Int32 does not match the
            // Int32 branch and falls through to the string case.
            Type valueType = value.GetType();
           
            if (valueType == typeof(System.Int32))
            {
                writer.Write((byte)TypeCode.Int32);
                writer.Write((int)value);
            }
            else if (valueType == typeof(System.UInt32))
            {
                writer.Write((byte)TypeCode.UInt32);
                writer.Write((uint)value);
            }
            else if (valueType == typeof(System.Int64))
            {
                writer.Write((byte)TypeCode.Int64);
                writer.Write((long)value);
            }
            else if (valueType == typeof(System.UInt64))
            {
                writer.Write((byte)TypeCode.UInt64);
                writer.Write((ulong)value);
            }
            else if (valueType == typeof(System.Double))
            {
                writer.Write((byte)TypeCode.Double);
                writer.Write((double)value);
            }
            else if (valueType == typeof(System.Decimal))
            {
                // BinaryWriter writes decimal in a 16-byte form, which ReadDecimal reads back
                // without loss.
                writer.Write((byte)TypeCode.Decimal);
                writer.Write((decimal)value);
            }
            else if (valueType == typeof(System.DateTime))
            {
                writer.Write((byte)TypeCode.DateTime);
                var typedValue = (DateTime)value;
                // ToOADate works at millisecond resolution, so ticks below a millisecond do not
                // survive the round trip.
                writer.Write(typedValue.ToOADate());
            }
            else if (valueType == typeof(System.Guid))
            {
                writer.Write((byte)TypeCode.Guid);
                var typedValue = (Guid)value;
                writer.Write(typedValue.ToByteArray());
            }
            else if (valueType == typeof(System.Boolean))
            {
                writer.Write((byte)TypeCode.Boolean);
                writer.Write((bool)value);
            }
            else if (valueType == typeof(System.Byte))
            {
                writer.Write((byte)TypeCode.Byte);
                writer.Write((byte)value);
            }
            else if (valueType == typeof(System.SByte))
            {
                writer.Write((byte)TypeCode.SByte);
                writer.Write((sbyte)value);
            }
            else if (valueType == typeof(System.Int16))
            {
                writer.Write((byte)TypeCode.Int16);
                writer.Write((short)value);
            }
            else if (valueType == typeof(System.UInt16))
            {
                writer.Write((byte)TypeCode.UInt16);
                writer.Write((ushort)value);
            }
            else if (valueType == typeof(System.Single))
            {
                writer.Write((byte)TypeCode.Single);
                writer.Write((float)value);
            }
            else if (valueType == typeof(System.String))
            {
                writer.Write((byte)TypeCode.String);
                // BinaryWriter puts a 7-bit encoded length prefix before the characters, which
                // ReadString in Read expects.
                writer.Write((string)value);
            }
            else if (valueType == typeof(byte[]))
            {
                writer.Write((byte)TypeCode.ByteArray);
                var bytes = (byte[])value;
                // The length goes first because BinaryWriter.Write(byte[]) adds no prefix; Read
                // uses it to know how many bytes follow.
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
            else if(valueType == typeof(TimeSpan))
            {
                writer.Write((byte)TypeCode.TimeSpan);
                writer.Write(((TimeSpan)value).Ticks);
            }
            else
            {
                // Any other type, such as char or an enum, is stored as its ToString text under
                // the String tag and reads back as a string: the char 'x' returns as the string
                // "x".
                writer.Write((byte)TypeCode.String);
                writer.Write(value.ToString());
            }
        }
        #endregion

        #region Compare
        /// <summary>
        /// Types must match exactly. For example, Int32 5 and Int64 5 compare as unequal. Two null
        /// values match, and a null value never matches a non-null one.
        /// </summary>
        internal static bool Compare(DataValue first, DataValue second)
        {
            // Only a null DataValue throws; null Value properties are handled below.
            if (null == first)
            {
                throw new ArgumentNullException("first");
            }

            if (second == null)
            {
                throw new ArgumentNullException("second");
            }

            Type valueType = first.Value != null ? first.Value.GetType() : null;

            Type secondValueType = second.Value != null ? second.Value.GetType() : null;

            if (valueType != secondValueType)
            {
                return false;
            }

            // The two types are equal here, so null means both values are null.
            if (valueType == null)
            {
                return true;
            }

            object fv = first.Value;
            object sv = second.Value;

            if (valueType == typeof(System.Int32))
            {
                return (int)fv == (int)sv;
            }

            if (valueType == typeof(System.UInt32))
            {
                return (uint)fv == (uint)sv;
            }

            if (valueType == typeof(System.Int64))
            {
                return (long)fv == (long)sv;
            }

            if (valueType == typeof(System.UInt64))
            {
                return (ulong)fv == (ulong)sv;
            }

            if (valueType == typeof(System.Double))
            {
                // Uses ==, so NaN never matches NaN, while 0.0 and -0.0 match.
                return (double)fv == (double)sv;
            }

            if (valueType == typeof(System.DateTime))
            {
                // DateTime == compares ticks only, so equal ticks with different Kind match.
                return (DateTime)fv == (DateTime)sv;
            }

            if (valueType == typeof(System.Guid))
            {
                return (Guid)fv == (Guid)sv;
            }

            if (valueType == typeof(System.Boolean))
            {
                return (bool)fv == (bool)sv;
            }

            if (valueType == typeof(System.Byte))
            {
                return (byte)fv == (byte)sv;
            }

            if (valueType == typeof(System.SByte))
            {
                return (sbyte)fv == (sbyte)sv;
            }

            if (valueType == typeof(System.Int16))
            {
                return (short)fv == (short)sv;
            }

            if (valueType == typeof(System.UInt16))
            {
                return (ushort)fv == (ushort)sv;
            }

            if (valueType == typeof(System.Single))
            {
                return (float)fv == (float)sv;
            }

            if (valueType == typeof(System.String))
            {
                // String == is an ordinal, case-sensitive comparison.
                return (string)fv == (string)sv;
            }

            // Compared element by element, so two distinct arrays with equal contents match: {1,2}
            // and {1,2} match, while {1,2} and {1,2,3} fail on length.
            if (valueType == typeof(byte[]))
            {
                var fb = (byte[])fv;
                var sb = (byte[])sv;

                var l = fb.Length;
                if (l != sb.Length)
                {
                    return false;
                }
                for (var i = 0; i < l; ++i)
                {
                    if (fb[i] != sb[i])
                    {
                        return false;
                    }
                }

                return true;
            }

            // Types without a branch, such as Decimal or TimeSpan, are compared by their ToString
            // text under the current culture; decimal 1.0m and 1.00m give different text and so do
            // not match.
            string fvStr = fv.ToString();
            string svStr = sv.ToString();
            return fvStr == svStr;
        }
        #endregion

        #region Typecast
        /// <summary>
        /// SystemException is caught so that a bad element marks only itself and the loop moves on
        /// to the rest.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal static void Typecasts(TagType targetType, IList<DataValue> dataValues)
        {
            // Checked before dataValues, so an Undefined target throws ArgumentException even when
            // the list is null.
            if (targetType == TagType.Undefined)
            {
                throw new ArgumentException("Cannot convert to Undefined", "targetType");
            }

            if (null == dataValues)
            {
                throw new ArgumentNullException("dataValues");
            }

            int count = dataValues.Count;

            if (count < 1)
            {
                return;
            }

            // The invariant culture makes parsing the same on every machine: the string "1.5"
            // converts to 1.5 everywhere.
            CultureInfo invariant = CultureInfo.InvariantCulture;

            for (int i = 0; i < count; ++i)
            {
                // Every element must be non-null: Value is read outside the try block, so a null
                // element ends the loop with an exception.
                DataValue dataValue = dataValues[i];
                if (dataValue.Value == null)
                {
                    // A null value cannot be converted; it stays null and is marked
                    // BadTypeMismatch.
                    dataValue.Quality = StatusCodes.BadTypeMismatch;
                    continue;
                }

                try
                {
                    // A successful conversion leaves Quality as it was; only failures change it.
                    switch (targetType)
                    {
                        case TagType.Bit:
                            // Convert.ToBoolean takes numbers, where non-zero is true, and the
                            // strings "True" or "False" in any case; other text throws
                            // FormatException.
                            dataValue.Value = Convert.ToBoolean(dataValue.Value, invariant);
                            break;
                        case TagType.Double:
                            dataValue.Value = Convert.ToDouble(dataValue.Value, invariant);
                            break;
                        case TagType.Float:
                            dataValue.Value = Convert.ToSingle(dataValue.Value, invariant);
                            break;
                        case TagType.Int:
                            // Example: the string "42" becomes 42L, the double 2.5 becomes 2
                            // because Convert rounds half to even, and the double 1e20 throws
                            // OverflowException.
                            dataValue.Value = Convert.ToInt64(dataValue.Value, invariant);
                            break;
                        case TagType.String:
                            dataValue.Value = Convert.ToString(dataValue.Value, invariant);
                            break;
                        case TagType.UInt:
                            dataValue.Value = Convert.ToUInt64(dataValue.Value, invariant);
                            break;
                        case TagType.DateTime:
                            // A numeric value throws InvalidCastException, because
                            // Convert.ToDateTime takes strings and DateTime but not numbers.
                            dataValue.Value = Convert.ToDateTime(dataValue.Value, invariant);
                            break;
                        case TagType.Undefined:
                            break; // do nothing: should never enter this code, but stays just as a design guide
                        default:
                            // Reached by TagType values not listed above, such as TagType.Null:
                            // the value becomes its text and is marked BadTypeMismatch.
                            dataValue.Quality = StatusCodes.BadTypeMismatch;
                            dataValue.Value = dataValue.Value.ToString();
                            break;
                    }
                }
                catch (SystemException)
                {
                    // The value keeps its original type and content.
                    dataValue.Quality = StatusCodes.BadTypeMismatch;
                    // bad luck, but will go on with next
                }
            }
        }
        #endregion

        #region TypeCode
        /// <summary>
        /// The one-byte value tags of the binary format. Names shared with System.TypeCode keep its
        /// numbers; Guid, ByteArray and TimeSpan follow String. Values already written use these
        /// numbers, so they must not change.
        /// </summary>
        private enum TypeCode : byte
        {
            Empty = 0,
            Boolean = 3,
            SByte = 5,
            Byte = 6,
            Int16 = 7,
            UInt16 = 8,
            Int32 = 9,
            UInt32 = 10,
            Int64 = 11,
            UInt64 = 12,
            Single = 13,
            Double = 14,
            Decimal = 15,
            DateTime = 16,
            String = 18,
            Guid = 19,
            ByteArray = 20,
            TimeSpan = 21
        }
        #endregion
    }
}
