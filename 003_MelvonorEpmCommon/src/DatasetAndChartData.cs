using System;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class combines study dataset and chart information
  /// </summary>
  [DataContract(Name = "DatasetAndChartData", Namespace = EpmNamespaces.EpmXsd)]
  public class DatasetAndChartData
  {
    #region Constants / readonly fields

    /// <summary>
    /// Plant Manager dataset and chart data tag.
    /// This tag is used in the beginning of CSV files exported from Studio.
    /// </summary>
    public const String Tag = "Melvonor Plant Manager Dataset And Chart Data v1.1";

    #endregion

    #region Private fields

    /// <summary>
    /// Dataset data
    /// </summary>
    [DataMember(Name = "Dataset", Order = 0)]
    private DatasetData m_datasetData;

    /// <summary>
    /// Chart data
    /// </summary>
    [DataMember(Name = "Chart", Order = 1)]
    private String m_chartData;

    #endregion

    #region Constructors

    /// <summary>
    /// Default constructor (necessary for serialization)
    /// </summary>
    private DatasetAndChartData()
    {
    }

    /// <summary>
    /// Constructs an instance based on the given dataset and chart data
    /// </summary>
    ///
    /// <param name="datasetData">Dataset data</param>
    /// <param name="chartData">Chart data</param>
    public DatasetAndChartData(DatasetData datasetData, String chartData)
    {
      // Only the constructor demands a dataset. The Dataset setter and deserialization can still
      // leave it null.
      if (datasetData == null)
        throw new ArgumentNullException("datasetData");

      m_datasetData = datasetData;
      m_chartData = chartData;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Dataset data
    /// </summary>
    public DatasetData Dataset
    {
      get
      {
        return m_datasetData;
      }
      set
      {
        m_datasetData = value;
      }
    }

    /// <summary>
    /// Chart data
    /// </summary>
    public String Chart
    {
      get
      {
        return m_chartData;
      }
      set
      {
        m_chartData = value;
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
    public static DatasetAndChartData FromXml(String xml)
    {
      // Null or empty input yields an empty dataset and an empty chart, and never throws.
      if (String.IsNullOrEmpty(xml))
      {
        // Some old CSV files have a row with empty information
        return new DatasetAndChartData(new DatasetData(), String.Empty);
      }

      return DataContractXmlHelper.FromXml<DatasetAndChartData>(xml);
    }

    #endregion
  }
}
