using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class implements helper for (de)serializing types using the DataContract serialization and XML.
  /// </summary>
  public static class DataContractXmlHelper
  {
    /// <summary>
    /// Serializes an object to an XML string using DataContract serialization.
    /// </summary>
    ///
    /// <typeparam name="T">Type of instance</typeparam>
    ///
    /// <param name="instance">
    /// Object instance to be serialized
    /// </param>
    ///
    /// <returns>Resulting XML string</returns>
    public static String ToXml<T>(T instance)
    {
      StringBuilder stringBuilder = new StringBuilder();

      // XmlWriter.Create over a StringBuilder writes UTF-16, so the XML declaration declares
      // utf-16. Disposing the writer before the builder is read flushes any buffered output.
      using (XmlWriter writer = XmlWriter.Create(stringBuilder))
      {
        // A new serializer is built on each call. typeof(T) is the static type, so an instance of
        // a derived type needs that type known to the contract.
        DataContractSerializer serializer =
            new DataContractSerializer(typeof(T));

        serializer.WriteObject(writer, instance);
      }

      return stringBuilder.ToString();
    }

    /// <summary>
    /// Deserializes an object from the given XML string.
    /// </summary>
    ///
    /// <typeparam name="T">Type of instance</typeparam>
    ///
    /// <param name="xml">The XML to deserialize from</param>
    ///
    /// <returns>The instance</returns>
    public static T FromXml<T>(String xml)
    {
      if (xml == null)
      {
        throw new ArgumentNullException("xml");
      }

      using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
      {
        DataContractSerializer serializer =
            new DataContractSerializer(typeof(T));

        // The cast throws when the XML root does not match T's data contract. Malformed XML throws
        // XmlException.
        return (T)serializer.ReadObject(reader);
      }
    }
  }
}
