using Melvonor.Epm.Common;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Deprecated.Version1
{
  /// <summary>
  /// Mode used in the query methods (CHD, HistoryRead with retrieval mode).
  /// </summary>
  [XmlInclude(typeof(Melvonor.Epm.Deprecated.Version1.CalculateMode))]
  [XmlInclude(typeof(Melvonor.Epm.Deprecated.Version1.TrendMode))]
  [XmlInclude(typeof(Melvonor.Epm.Deprecated.Version1.RawByNumberOfValues))]
  [XmlInclude(typeof(Melvonor.Epm.Deprecated.Version1.RawByPeriod))]
  [XmlRoot("DatasetMode",
    Namespace="http://melvonor.com.br/EPM/2013/05/Types.xsd"
    )]
    [DataContract(Namespace="http://melvonor.com.br/EPM/2013/05/Types.xsd"
    )]
    [KnownType(typeof(Melvonor.Epm.Deprecated.Version1.CalculateMode))]
    [KnownType(typeof(Melvonor.Epm.Deprecated.Version1.RawByNumberOfValues))]
    [KnownType(typeof(Melvonor.Epm.Deprecated.Version1.RawByPeriod))]
    [KnownType(typeof(Melvonor.Epm.Deprecated.Version1.TrendMode))]
    public abstract class DatasetModeDeprecated : ICloneable
  {
    // Represents ten seconds
    protected static readonly TimeSpan DefaultTimeSpan =
      TimeSpan.FromSeconds(10);

    /// <summary>
    /// Transform the mode object to a HistoryReadDetails object.
    /// </summary>
    public abstract HistoryReadDetails HistoryReadDetails { get; }

    /// <summary>
    /// Each subclass must return its own copy.
    /// </summary>
    public abstract object Clone();
  }
}
