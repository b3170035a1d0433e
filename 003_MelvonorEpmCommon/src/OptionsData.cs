using System;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class combines Options information
  /// </summary>
  [DataContract(Name = "OptionsData", Namespace = EpmNamespaces.EpmXsd)]
  public class OptionsData
  {
    /// <summary>
    /// Default Subscription value
    /// </summary>
    public const Int32 DefaultSubscriptionValue = 1000;

    /// <summary>
    /// Default KeepAlive value.
    /// </summary>    
    public const Int32 DefaultKeepAliveValue = 10000;

    #region Private fields

    /// <summary>
    /// Time Zone Id
    /// </summary>
    [DataMember(Name = "TimeZoneId")]
    private String m_timeZoneIdData;

    /// <summary>
    /// Python version selection
    /// (Version2_X)
    /// (Version3_X)
    /// </summary>
    [DataMember(Name = "PythonVersion")]
    private String m_pythonVersion;

    /// <summary>
    /// UA Auto Subscription Threshold
    /// </summary>
    [DataMember(Name = "DefaultSubscription")]
    private Int32 m_defaultSubscription;

    /// <summary>
    /// UA Auto KeepAlive Threshold in ms
    /// </summary>    
    [DataMember(Name = "DefaultKeepAlive")]
    private Int32 m_defaultKeepAlive;

    #endregion Private fields

    #region Constructors

    /// <summary>
    /// Default constructor
    /// </summary>
    private OptionsData()
    {
    }

    /// <summary>
    /// Constructs an instance based on the given option data
    /// </summary>
    ///
    /// <param name="timeZoneIdData">TimeZoneId data</param>    
    public OptionsData(String timeZoneIdData)
    {
      // Null is rejected, but an empty string is allowed.
      if (timeZoneIdData == null) throw new ArgumentNullException("timeZoneIdData");

      m_timeZoneIdData = timeZoneIdData;
    }

    /// <summary>
    /// Constructs an instance based on the given option data
    /// </summary>
    ///
    /// <param name="timeZoneIdData">TimeZoneId data</param>    
    /// <param name="pythonVersion">Python version selection</param>    
    public OptionsData(String timeZoneIdData, String pythonVersion)
    {
      if (timeZoneIdData == null) throw new ArgumentNullException("timeZoneIdData");
      if (pythonVersion == null) throw new ArgumentNullException("pythonVersion");

      m_timeZoneIdData = timeZoneIdData;
      m_pythonVersion = pythonVersion;
    }

    /// <summary>
    /// Constructs an instance based on the given option data
    /// </summary>
    ///
    /// <param name="timeZoneIdData">TimeZoneId data</param>    
    /// <param name="pythonVersion">Python version selection</param>
    /// <param name="defaultSubscription">UA Auto Subscription Threshold</param>
    public OptionsData(String timeZoneIdData, String pythonVersion, Int32 defaultSubscription)
    {
      if (timeZoneIdData == null) throw new ArgumentNullException("timeZoneIdData");
      if (pythonVersion == null) throw new ArgumentNullException("pythonVersion");

      m_timeZoneIdData = timeZoneIdData;
      m_pythonVersion = pythonVersion;
      m_defaultSubscription = defaultSubscription;
    }

    /// <summary>
    /// Constructs an instance based on the given option data
    /// </summary>
    ///
    /// <param name="timeZoneIdData">TimeZoneId data</param>    
    /// <param name="pythonVersion">Python version selection</param>
    /// <param name="defaultSubscription">UA Auto Subscription Threshold</param>
    /// <param name="defaultKeepAlive">UA Auto KeepAlive Threshold</param>
    public OptionsData(String timeZoneIdData, String pythonVersion, Int32 defaultSubscription, Int32 defaultKeepAlive)
    {
      if (timeZoneIdData == null) throw new ArgumentNullException("timeZoneIdData");
      if (pythonVersion == null) throw new ArgumentNullException("pythonVersion");

      m_timeZoneIdData = timeZoneIdData;
      m_pythonVersion = pythonVersion;
      m_defaultSubscription = defaultSubscription;
      m_defaultKeepAlive = defaultKeepAlive;
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Option data
    /// </summary>
    public String TimeZoneIdData
    {
      get
      {
        return m_timeZoneIdData;
      }
      set
      {
        m_timeZoneIdData = value;
      }
    }

    /// <summary>
    /// Python version selection
    /// (Version2_X)
    /// (Version3_X)
    /// </summary>    
    public String PythonVersion
    {
      get
      {
        return m_pythonVersion;
      }
      set
      {
        m_pythonVersion = value;
      }
    }

    /// <summary>
    /// UA Auto Subscription Threshold
    /// </summary>    
    public Int32 DefaultSubscription
    {
      get
      {
        return m_defaultSubscription;
      }
      set
      {
        m_defaultSubscription = value;
      }
    }

    /// <summary>
    /// UA Auto KeepAlive Threshold in ms
    /// </summary>    
    public Int32 DefaultKeepAlive
    {
      get
      {
        return m_defaultKeepAlive;
      }
      set
      {
        m_defaultKeepAlive = value;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Serializes this instance as an XML string
    /// </summary>
    ///
    /// <returns>XML String</returns>
    public String ToXml()
    {
      return DataContractXmlHelper.ToXml(this);
    }

    /// <summary>
    /// Deserializes an object from the given XML string
    /// </summary>
    ///
    /// <param name="xml">The XML to deserialize from</param>
    ///
    /// <returns>Instance</returns>
    public static OptionsData FromXml(String xml)
    {
      // Null or empty input gives empty time zone and Python strings plus the default thresholds
      // of 1000 and 10000.
      if (String.IsNullOrEmpty(xml))
      {
        return new OptionsData(String.Empty, String.Empty, DefaultSubscriptionValue, DefaultKeepAliveValue);
      }

      // The serializer does not run constructors. Elements missing from the XML leave null strings
      // and 0 thresholds, not the defaults.
      return DataContractXmlHelper.FromXml<OptionsData>(xml);
    }

    #endregion
  }
}
