/*
 * Holds two record counts, one in memory and one in the database, as a data contract with both
 * properties serialized; Clone gives an independent copy.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [Serializable]
  [DataContract]
  public class CollectorStatisticsData : ICloneable
  {
    private long m_recordsOnMemory;
    private long m_recordsOnDB;

    // Constructor
    public CollectorStatisticsData()
    {
    }

    public CollectorStatisticsData(long recordsOnMemory, long recordsOnDB)
    {
      RecordsOnMemory = recordsOnMemory;
      RecordsOnDB = recordsOnDB;
    }

    [DataMember]
    public long RecordsOnMemory
    {
      get
      {
        return m_recordsOnMemory;
      }
      set
      {
        m_recordsOnMemory = value;
      }
    }

    [DataMember]
    public long RecordsOnDB
    {
      get
      {
        return m_recordsOnDB;
      }
      set
      {
        m_recordsOnDB = value;
      }
    }

    /// <summary>
    /// Both values are plain longs, so the new instance shares nothing with this one.
    /// </summary>
    public object Clone()
    {
      return new CollectorStatisticsData(RecordsOnMemory, RecordsOnDB);
    }
  }
}
