/*
 * Writes and reads a compact binary form of object graphs. Every value starts with a presence
 * flag. After it, primitives go through DataValue, enums are written as name strings, collections
 * as an Int32 count followed by their items, and IXmlSerializable types as a length-prefixed XML
 * block. [DataContract] types are written as their [DataMember] values one after another, with no
 * names or type markers. Reading therefore needs the same declared type the writer saw and walks
 * members in the same order m_cache gives them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FastReflection;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Serializer/Deserializer
  /// </summary>
  public class EpmFormatter
  {
    /// <summary>
    /// Shared by reading and writing for instantiation, attribute lookup, member lists and member
    /// values.
    /// </summary>
    private CachedReflector m_cache = new CachedReflector();
    
    /// <summary>
    /// Deserialize the stream.
    /// </summary>
    /// <typeparam name="T">Deserialized Type.</typeparam>
    /// <param name="stream">Stream to read.</param>
    [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
    public T Deserialize<T>(Stream stream)
    {
      // The stream must sit at a presence flag written by Serialize; a false flag gives null,
      // which makes this cast throw for a non-nullable value type T.
      return (T)Deserialize(typeof(T), stream);
    }

    /// <summary>
    /// Consumes the one-byte presence flag that Serialize writes before every value, including each
    /// collection item and each member.
    /// </summary>
    private object Deserialize(Type t, Stream stream)
    {
      BinaryReader reader = new BinaryReader(stream);

      //Verifica to valor é nullo
      if (reader.ReadBoolean() == false)
      {
        return null;
      }

      return DeserializeWithoutVerification(t, stream);
    }

    // ReSharper disable once CyclomaticComplexity
    private object DeserializeWithoutVerification(Type t, Stream stream)
    {
      BinaryReader reader = new BinaryReader(stream);

      // Dispatch follows the declared type, not anything in the stream, so the order of these
      // checks decides how a type is read; string and byte[] are caught here as primitives before
      // any collection test.
      if (IsSupportedPrimitiveType(t))
      {
        return DeserializePrimitive(stream);
      }
      // A member declared as object is read as a DataValue primitive, matching what Serialize
      // writes when its runtime value is a supported primitive.
      if (t == typeof(Object))
      {
        return DeserializePrimitive(stream);
      }
      if (IsEnum(t))
      {
        return DeserializeEnum(t, stream);
      }
      // A boxed Nullable<T> is written as its underlying value or as the null flag, so reading
      // unwraps to T; e.g. int? 5 is read as an Int32 primitive.
      if ((t.IsGenericType) && (t.GetGenericTypeDefinition() == typeof(Nullable<>)))
      {
        Type[] argumentsTypes = t.GetGenericArguments();
        return DeserializeWithoutVerification(argumentsTypes[0], stream);
      }
      // Matches Collection<T> itself and any class whose direct base is Collection<T>, such as the
      // named collection types in this namespace; a deeper chain does not match.
      if ((t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Collection<>)) ||
          (t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(Collection<>)))
      {
        Type[] argumentsTypes;
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Collection<>))
        {
          argumentsTypes = t.GetGenericArguments();
        }
        else
        {
          argumentsTypes = t.BaseType.GetGenericArguments();
        }

        // The count comes from the IEnumerable branch of Serialize; each item carries its own
        // presence flag, so null items come back as null.
        IList list = (IList)m_cache.Instantiate(t);
        int count = reader.ReadInt32();

        for(int i = 0; i < count; i++)
        {
          object item = Deserialize(argumentsTypes[0], stream);
          list.Add(item);
        }

        return list;
      }
      // Array types other than byte[], which is handled above as a primitive, are rejected on both
      // sides.
      if (t.IsArray)
      {
        throw new NotImplementedException("Arrays are not supported");
      }

      if(t.GetInterface("System.Xml.Serialization.IXmlSerializable") != null)
      {
        // The length was written through SerializePrimitive as an Int32, so it comes back boxed as
        // int.
        int dataLength = (int)DeserializePrimitive(stream);
        byte[] buffer = ReadBlock(stream, dataLength);

        using (MemoryStream ms = new MemoryStream(buffer))
        {
          XmlSerializer ser = new XmlSerializer(t);

          return ser.Deserialize(ms);
        }
      }

      // Exactly one attribute is required; any other type reaching this point fails instead of
      // being read.
      DataContractAttribute[] attributes = m_cache.GetSingleAttributeOrDefault<DataContractAttribute>(t);

      if (attributes.Length != 1)
      {
        throw new SerializationException("Class does not have a DataContract attribute");
      }

      object organizedObject = m_cache.Instantiate(t);
      // Members are read in the order GetSerializableMembers returns them, which must match the order used
      // when writing, or values land in the wrong members.
      foreach (MemberInfo member in m_cache.GetSerializableMembers(t))
      {
        DataMemberAttribute[] memberattributes = m_cache.GetSingleAttributeOrDefault<DataMemberAttribute>(member);

        // Members without [DataMember] are skipped, as Serialize skips them, so they keep the
        // values the instance was created with.
        if (memberattributes.Length != 0)
        {
          DeserializeMember(stream, organizedObject, member);
        }
      }

      return organizedObject;
    }

    /// <summary>
    /// Each member is read with its declared type, so a runtime subtype is not restored; the value
    /// is null when its presence flag was false.
    /// </summary>
    private void DeserializeMember(Stream stream, object obj, MemberInfo member)
    {
      if (member.MemberType == MemberTypes.Field)
      {
        FieldInfo field = member as FieldInfo;
        Type datatype = field.FieldType;

        object value = Deserialize(datatype, stream);

        field.SetValue(obj, value);
      }
      else if (member.MemberType == MemberTypes.Property)
      {
        PropertyInfo property = member as PropertyInfo;
        Type datatype = property.PropertyType;

        object value = Deserialize(datatype, stream);
        property.SetValue(obj, value, null);
      }
    }

    /// <summary>
    /// Enum.Parse accepts what ToString produced, including comma-separated flag names and plain
    /// numbers for undefined values.
    /// </summary>
    private static object DeserializeEnum(Type t, Stream stream)
    {
      BinaryReader reader = new BinaryReader(stream);
      string value = reader.ReadString();

      return Enum.Parse(t, value);
    }

    /// <summary>
    /// Collects exactly length bytes, at most 81920 per read; e.g. 100000 bytes takes 81920 and
    /// then 18080 more. Zero gives an empty array without reading.
    /// </summary>
    private static byte[] ReadBlock(Stream stream, int length)
    {
      if (length < 0)
      {
        throw new SerializationException("Invalid data length");
      }

      using (MemoryStream ms = new MemoryStream())
      {
        byte[] chunk = new byte[Math.Min(length, 81920)];
        int remaining = length;
        while (remaining > 0)
        {
          int read = stream.Read(chunk, 0, Math.Min(remaining, chunk.Length));
          // A stream that ends early throws instead of returning a partial block.
          if (read <= 0)
          {
            throw new EndOfStreamException();
          }
          ms.Write(chunk, 0, read);
          remaining -= read;
        }
        return ms.ToArray();
      }
    }

    /// <summary>
    /// No type is passed in; DataValue.ReadValue works out from the stream what to produce.
    /// </summary>
    private static object DeserializePrimitive(Stream stream)
    {
      BinaryReader reader = new BinaryReader(stream);

      DataValue dataValue = new DataValue();
      DataValue.ReadValue(dataValue, reader);

      return dataValue.Value;
    }

    /// <summary>
    /// Write the object graph to stream.
    /// </summary>
    /// <param name="stream">Output stream.</param>
    /// <param name="graph">Serialized object.</param> 
    public void Serialize(Stream stream, object graph)
    {
      BinaryWriter writer = new BinaryWriter(stream);

      // Null writes only the false flag, which the reader turns back into null.
      if (graph == null)
      {
        writer.Write(false);
        return;
      }
      writer.Write(true);

      // ReSharper disable once PossibleNullReferenceException
      Type t = graph.GetType();

      // String and byte[] take the primitive branch first, and any Collection<T> takes the
      // IEnumerable branch that follows.
      if (IsSupportedPrimitiveType(t))
      {
        SerializePrimitive(stream, graph);
      }
      else if (IsEnum(t))
      {
        SerializeEnum(stream, graph);
      }
      else if (graph is Array)
      {
        throw new NotImplementedException("Arrays are not supported");
      }
      else if (typeof(IEnumerable).IsInstanceOfType(graph))
      {
        IEnumerable items = (IEnumerable)graph;
        // The count is unknown until enumeration ends, so an Int32 zero is reserved and then
        // overwritten, which needs a seekable stream. E.g. three items at position 10: zero fills
        // bytes 10–13, the items follow, then 3 is written at 10 and the position returns to the
        // end.
        long currentPos = stream.Position;
        // Placeholder. Later the actual count is written.
        writer.Write(0);

        int count = 0;
        foreach (object item in items)
        {
          Serialize(stream, item);
          ++count;
        }
        long nextPos = stream.Position;

        stream.Position = currentPos;
        writer.Write(count);
        stream.Position = nextPos;
      }
      else if (typeof(IList).IsInstanceOfType(graph))
      {
        // ReSharper disable once SuspiciousTypeConversion.Global
        IList items = (IList)graph;
        writer.Write(items.Count);

        for (int x = 0; x < items.Count; x++)
        {
          Serialize(stream, items[x]);
        }
      }
      else if (graph is IXmlSerializable)
      {
        // The XML is built in memory first so that its byte length can be written ahead of it for
        // ReadBlock.
        using (MemoryStream ms = new MemoryStream())
        {
          XmlSerializer ser = new XmlSerializer(t);
          ser.Serialize(ms, graph);

          byte[] buffer = ms.ToArray();

          SerializePrimitive(stream, buffer.Length);
          stream.Write(buffer, 0, buffer.Length);
        }
      }
      else
      {
        DataContractAttribute[] attributes = m_cache.GetSingleAttributeOrDefault<DataContractAttribute>(t);

        if (attributes.Length != 1)
        {
          throw new SerializationException("Class does not have a DataContract attribute");
        }

        foreach (MemberInfo member in m_cache.GetSerializableMembers(t))
        {
          DataMemberAttribute[] memberattributes = m_cache.GetSingleAttributeOrDefault<DataMemberAttribute>(member);

          if (memberattributes.Length != 0)
          {
            SerializeMember(stream, graph, member);
          }
        }
      }
    }

    /// <summary>
    /// Values are written with their runtime type, each behind its own presence flag.
    /// </summary>
    private void SerializeMember(Stream stream, object graph, MemberInfo member)
    {
      if (member.MemberType == MemberTypes.Field)
      {
        FieldInfo field = member as FieldInfo;
        object value = m_cache.GetValue(field, graph);

        Serialize(stream, value);
      }
      else if (member.MemberType == MemberTypes.Property)
      {
        PropertyInfo property = member as PropertyInfo;
        object value = m_cache.GetValue(property, graph);

        Serialize(stream, value);
      }
    }

    /// <summary>
    /// Exactly these types go through DataValue; any other type, such as char, falls through to the
    /// later branches.
    /// </summary>
    private static bool IsSupportedPrimitiveType(Type t)
    {
      if ((t == typeof(Int32)) ||
          (t == typeof(Double)) ||
          (t == typeof(String)) ||
          (t == typeof(Guid)) ||
          (t == typeof(DateTime)) ||
          (t == typeof(Boolean)) ||
          (t == typeof(Int16)) ||
          (t == typeof(Int64)) ||
          (t == typeof(UInt16)) ||
          (t == typeof(UInt32)) ||
          (t == typeof(UInt64)) ||
          (t == typeof(Byte)) ||
          (t == typeof(SByte)) ||
          (t == typeof(Single)) ||
          (t == typeof(Byte[])) ||
          (t == typeof(Decimal)) ||
          (t == typeof(TimeSpan)))
      {
        return true;
      }
      return false;
    }

    private static bool IsEnum(Type t)
    {
      return t.IsEnum;
    }

    /// <summary>
    /// Writes the name from ToString, so renaming an enum member breaks reading of data written
    /// before the rename.
    /// </summary>
    private static void SerializeEnum(Stream stream, Object value)
    {
      BinaryWriter writer = new BinaryWriter(stream);
      Enum enuminstance = (Enum)value;
      writer.Write(enuminstance.ToString());
    }

    /// <summary>
    /// The encoding is left to DataValue.WriteValue, and ReadValue must recover the type from what
    /// it writes.
    /// </summary>
    private static void SerializePrimitive(Stream stream, object value)
    {
      BinaryWriter writer = new BinaryWriter(stream);
      
      DataValue dataValue = new DataValue();
      dataValue.Value = value;
      DataValue.WriteValue(dataValue, writer);
    }
  }
}
