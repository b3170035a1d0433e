using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class wraps configuration data to be used on the server and database utilities
  /// </summary>
  [DataContract]
  public class DatabaseConfigData
  {
    #region Member name definitions

    /// <summary>
    /// List of property identifiers
    /// </summary>
    /// <remarks>
    /// Used to get and set properties in the Get/Set methods
    /// </remarks>
    static readonly int[] s_members = new int[]
    {
      DataFilePathMemberName,
      LogFilePathMemberName,
      RecoveryModelMemberName,
      ServerNameMemberName,
      DatabaseSizeMemberName
    };

    /// <summary>
    /// Member identification for data file path
    /// </summary>
    public const int DataFilePathMemberName = 1;

    /// <summary>
    /// Member identification for log file path
    /// </summary>
    public const int LogFilePathMemberName = 2;

    /// <summary>
    /// Member identification for recovery model
    /// </summary>
    public const int RecoveryModelMemberName = 3;

    /// <summary>
    /// Member identification for servername
    /// </summary>
    public const int ServerNameMemberName = 4;

    /// <summary>
    /// Member identification for database size
    /// </summary>
    public const int DatabaseSizeMemberName = 5;

    #endregion

    #region Properties

    /// <summary>
    /// List of properties (used in the Get / Set methods)
    /// </summary>
    public static Collection<int> Members
    {
      get
      {
        // A new collection wraps the shared array on each call. Index assignment through it still
        // writes through to s_members.
        return new Collection<int>(s_members);
      }
    }

    /// <summary>
    /// Path to the database data file
    /// </summary>
    [DataMember]
    private string m_dataFilePath;
    /// <summary>
    /// This property returns the path of the master file containing data and object definitions
    /// </summary>
    public string DataFilePath
    {
      get
      {
        return m_dataFilePath;
      }

      // The setters are internal, so outside the assembly values can only be changed through Set
      // or by the serializer.
      internal set
      {
        m_dataFilePath = value;
      }
    }

    /// <summary>
    /// Path to the log data file
    /// </summary>
    [DataMember]
    private string m_logFilePath;
    /// <summary>
    /// This property returns the log file path
    /// </summary>
    public string LogFilePath
    {
      get
      {
        return m_logFilePath;
      }

      internal set
      {
        m_logFilePath = value;
      }
    }

    /// <summary>
    /// Database recovery model
    /// </summary>
    [DataMember]
    private RecoveryModelType m_recoveryModel;
    /// <summary>
    /// Gets or sets the database recovery model
    /// </summary>
    public RecoveryModelType RecoveryModel
    {
      get
      {
        return m_recoveryModel;
      }

      internal set
      {
        m_recoveryModel = value;
      }
    }

    /// <summary>
    /// Servername
    /// </summary>
    [DataMember]
    private string m_serverName;
    /// <summary>
    /// Gets or sets the server name
    /// </summary>
    public string ServerName
    {
      get
      {
        return m_serverName;
      }

      internal set
      {
        m_serverName = value;
      }
    }

    /// <summary>
    /// Database size
    /// </summary>
    [DataMember]
    private double m_databaseSize;
    /// <summary>
    /// Gets or sets the database size
    /// </summary>
    public double DatabaseSize
    {
      get
      {
        return m_databaseSize;
      }

      internal set
      {
        m_databaseSize = value;
      }
    }
    #endregion

    /// <summary>
    /// Generic method to return the value of a member
    /// </summary>
    ///
    /// <param name="data">Object to have the value read</param>
    /// <param name="propertyId">Property identifier</param>
    ///
    /// <returns>Property value</returns>
    public static object Get(DatabaseConfigData data, int propertyId)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      switch (propertyId)
      {
        case DataFilePathMemberName:
          return data.DataFilePath;
        case LogFilePathMemberName:
          return data.LogFilePath;
        case RecoveryModelMemberName:
          return data.RecoveryModel;
        case ServerNameMemberName:
          return data.ServerName;
        case DatabaseSizeMemberName:
          return data.DatabaseSize;
        default:
          throw new ArgumentException("Invalid member identification");
      }
    }

    /// <summary>
    /// Generic method to set the value of a member
    /// </summary>
    ///
    /// <param name="data">Object to have the value set</param>
    /// <param name="propertyId">Property identifier</param>
    /// <param name="value">Value to be set</param>
    [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
    public static void Set(DatabaseConfigData data, int propertyId, object value)
    {
      if (data == null)
      {
        throw new ArgumentNullException("data");
      }

      switch (propertyId)
      {
        case DataFilePathMemberName:
          data.DataFilePath = (string)value;
          break;
        case LogFilePathMemberName:
          data.LogFilePath = (string)value;
          break;
        case RecoveryModelMemberName:
          // The value goes through Int32 first, so both an enum value and its numeric code are
          // accepted. The number is not checked against the defined RecoveryModelType values, so
          // an undefined code is stored as is.
          data.RecoveryModel =
            (RecoveryModelType)Convert.ToInt32(value, CultureInfo.InvariantCulture);
          break;
        case ServerNameMemberName:
          data.ServerName = (string)value;
          break;
        case DatabaseSizeMemberName:
          // Any numeric value is converted, and null is stored as 0.
          data.DatabaseSize = Convert.ToDouble(value, CultureInfo.InvariantCulture);
          break;
        default:
          throw new ArgumentException("Invalid member identification");
      }
    }

    #region Overrides

    /// <summary>
    /// Indicates whether this instance and a specified object are equal
    /// </summary>
    /// <param name="obj">Object to compare</param>
    /// <returns>true if they are equal, false otherwise</returns>
    public override Boolean Equals(Object obj)
    {
      // The as-cast yields null both for a null argument and for another type, and both fall back
      // to reference equality.
      DatabaseConfigData data = obj as DatabaseConfigData;

      if (data != null)
      {
        // Strings compare by value and ordinally. DatabaseSize compares with exact double
        // equality.
        return data.DataFilePath == DataFilePath &&
          data.LogFilePath == LogFilePath &&
          data.RecoveryModel == RecoveryModel &&
          data.ServerName == ServerName &&
          data.DatabaseSize == DatabaseSize;
      }
      else
      {
        return base.Equals(obj);
      }
    }

    /// <summary>
    /// Returns the HashCode for this hash
    /// </summary>
    /// <returns>HashCode</returns>
    public override Int32 GetHashCode()
    {
      // Hashes the five values that Equals compares, so equal instances hash alike.
      return (DataFilePath != null ? DataFilePath.GetHashCode() : 0) ^
        (LogFilePath != null ? LogFilePath.GetHashCode() : 0) ^
        RecoveryModel.GetHashCode() ^
        (ServerName != null ? ServerName.GetHashCode() : 0) ^
        DatabaseSize.GetHashCode();
    }

    #endregion

    #region Clone

    /// <summary>
    /// Clones the structure
    /// </summary>
    /// <returns>Clone of the object</returns>
    public Object Clone()
    {
      // A shallow copy of the five fields. It returns Object, so callers must cast.
      return new DatabaseConfigData
      {
        DataFilePath = DataFilePath,
        LogFilePath = LogFilePath,
        RecoveryModel = RecoveryModel,
        ServerName = ServerName,
        DatabaseSize = DatabaseSize
      };
    }

    #endregion
  }
}
