/*
 * Extension methods that map .NET types to TagType and wrap DataValue instances in TagValue
 * records, plus a conversion from TagValue to TagDataValue. GetTagValue derives the tag type from
 * the stored value and turns DateTime values into UTC first. GetTagValues applies GetTagValue
 * lazily across a sequence.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
  public static class TagDataValueHelper
  {
    public static TagType GetTagType(this DataValue dataValue)
    {
      if (dataValue == null)
      {
        throw new ArgumentNullException("dataValue");
      }

      // A null payload maps to TagType.Null rather than Undefined.
      if (dataValue.Value == null)
      {
        return TagType.Null;
      }
      return dataValue.Value.GetType().GetTagType();
    }

    /// <summary>
    /// Signed integers of any width map to Int, and unsigned ones, byte included, map to UInt.
    /// Unlisted types such as decimal, Guid or TimeSpan give Undefined.
    /// </summary>
    public static TagType GetTagType(this Type valueType)
    {
      if (valueType == typeof(bool))
      {
        return TagType.Bit;
      }
      if (valueType == typeof(sbyte) || valueType == typeof(short) || valueType == typeof(int) || valueType == typeof(long))
      {
        return TagType.Int;
      }
      if (valueType == typeof(double))
      {
        return TagType.Double;
      }
      if (valueType == typeof(Single))
      {
        return TagType.Float;
      }
      if (valueType == typeof(byte) || valueType == typeof(ushort) || valueType == typeof(uint) || valueType == typeof(ulong))
      {
        return TagType.UInt;
      }
      if (valueType == typeof(string))
      {
        return TagType.String;
      }
      if (valueType == typeof(DateTime))
      {
        return TagType.DateTime;
      }
      return TagType.Undefined;
    }

    
    public static TagValue GetTagValue(this DataValue dataValue, EpmNodeId tagId, bool enableMS)
    {
      if (dataValue == null)
      {
        throw new ArgumentNullException("dataValue");
      }

      TagType type = dataValue.GetTagType();
      if (type == TagType.DateTime)
      {
        // Converted to UniversalTime
        DateTime dt = (DateTime)dataValue.Value;
        // Writes the UTC time back into the caller's DataValue, so the argument itself changes. A
        // Local or Unspecified value is shifted as local time, and a Utc value is kept.
        dataValue.Value = dt.ToUniversalTime();
      }

      return dataValue.GetTagValue(tagId, type, enableMS);
    }

    public static TagValue GetTagValue(this DataValue dataValue, EpmNodeId tagId, TagType tagType, bool enableMS)
    {
      if (dataValue == null)
      {
        throw new ArgumentNullException("dataValue");
      }

      // TagValue's Value setter copies into its own DataValue through CopyFrom, so the result does
      // not hold dataValue itself.
      return new TagValue
      {
        EnableMS = enableMS,
        TagIdentity = tagId,
        TagType = tagType,
        Value = dataValue
      };
    }

    public static IEnumerable<TagValue> GetTagValues(this IEnumerable<DataValue> dataValues, EpmNodeId tagId, bool enableMS)
    {
      // Because this is an iterator, the null check and each conversion run only when the result
      // is enumerated, not when the method is called.
      if (dataValues == null)
      {
        throw new ArgumentNullException("dataValues");
      }

      foreach (DataValue dataValue in dataValues)
      {
        yield return dataValue.GetTagValue(tagId, enableMS);
      }
    }      

    /// <summary>
    /// Converter um valor de banco para um valor do contrato
    /// </summary>
    [CLSCompliant(false)]
    public static TagDataValue ToTagDataValue(this TagValue dbValue, Melvonor.Epm.AddressSpaceModel.NodeIdentifier identity)
    {
      if (dbValue == null)
      {
        throw new ArgumentNullException("dbValue");
      }

      // Timestamp takes the source timestamp, not the server timestamp that TagValue.Compare
      // orders by.
      return
        new TagDataValue
        {
          Identity = identity,
          Quality = dbValue.Value.Quality,
          Timestamp = dbValue.Value.SourceTimestamp,
          Value = dbValue.Value
        };
    }
  }
}
