/*
 * Defines three data contracts that pair a list of integer property ids with a
 * SerializableNodeSet: type ids for object properties, source ids for alias properties, and alias
 * sources without names. The properties have private setters, so values come in only through the
 * constructor or deserialization. Each class converts itself to and from an XML string through
 * DataContractXmlHelper.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
  [Serializable]
  [DataContract]
  [KnownType(typeof(System.Object[]))]
  public class ObjectsPropertyDefinitions
  {
    [DataMember]
    public IList<String> Names { get; private set; }
    [DataMember]
    public IList<int> PropertyIds { get; private set; }
    [DataMember]
    public SerializableNodeSet TypeIds { get; private set; }

    public ObjectsPropertyDefinitions()
    {
    }

    /// <summary>
    /// Stores the lists and set as passed, without copying them or checking that Names and
    /// PropertyIds have equal length.
    /// </summary>
    public ObjectsPropertyDefinitions(IList<String> names, IList<int> propertyIds, SerializableNodeSet typeIds)
    {
      Names = names;
      PropertyIds = propertyIds;
      TypeIds = typeIds;
    }

    public string ToXml()
    {
      // Hands this instance to DataContractXmlHelper; FromXml is the reverse call for the same
      // type.
      return DataContractXmlHelper.ToXml(this);
    }

    /// <summary>
    /// Static, so an instance can be built from the XML text alone.
    /// </summary>
    public static ObjectsPropertyDefinitions FromXml(string xml)
    {
      return DataContractXmlHelper.FromXml<ObjectsPropertyDefinitions>(xml);
    }
  }

  [Serializable]
  [DataContract]
  [KnownType(typeof(System.Object[]))]
  public class AliasPropertyDefinitions
  {
    [DataMember]
    public IList<String> Names { get; private set; }
    [DataMember]
    public IList<int> PropertyIds { get; private set; }
    [DataMember]
    public SerializableNodeSet SourceIds { get; private set; }

    public AliasPropertyDefinitions()
    {
    }

    /// <summary>
    /// Same shape as ObjectsPropertyDefinitions, with the node set naming sources rather than
    /// types; nothing is copied or checked.
    /// </summary>
    public AliasPropertyDefinitions(IList<String> names, IList<int> propertyIds, SerializableNodeSet sourceIds)
    {
      Names = names;
      PropertyIds = propertyIds;
      SourceIds = sourceIds;
    }

    public string ToXml()
    {
      return DataContractXmlHelper.ToXml(this);
    }

    public static AliasPropertyDefinitions FromXml(string xml)
    {
      return DataContractXmlHelper.FromXml<AliasPropertyDefinitions>(xml);
    }
  }

  /// <summary>
  /// Like AliasPropertyDefinitions but without Names, and it carries no [Serializable] attribute,
  /// unlike the two classes above.
  /// </summary>
  [DataContract]
  [KnownType(typeof(System.Object[]))]
  public class AliasPropertySources
  {
    [DataMember]
    public IList<int> PropertyIds { get; private set; }
    [DataMember]
    public SerializableNodeSet SourceIds { get; private set; }


    public AliasPropertySources()
    {
    }

    public AliasPropertySources(IList<int> propertyIds,
        SerializableNodeSet sourceIds)
    {
      PropertyIds = propertyIds;
      SourceIds = sourceIds;
    }

    public string ToXml()
    {
      return DataContractXmlHelper.ToXml(this);
    }

    public static AliasPropertySources FromXml(string xml)
    {
      return DataContractXmlHelper.FromXml<AliasPropertySources>(xml);
    }
  }
}
