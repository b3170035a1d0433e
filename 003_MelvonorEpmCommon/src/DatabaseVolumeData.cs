#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Data relative to a database volume
  /// </summary>
  [Serializable()]
  [DataContract]
  public class DatabaseVolumeData
  {
    #region Members

    /// <summary>
    /// List of property identifiers
    /// </summary>
    /// <remarks>
    /// Used to get and set properties in the Get/Set methods
    /// </remarks>
    static readonly int[] s_members = new int[]
    {
      NameMemberName, FreeSpaceMemberName, UsedSpaceMemberName
    };

    /// <summary>
    /// Name member identification
    /// </summary>
    public const int NameMemberName = 1;

    /// <summary>
    /// Free space member identification
    /// </summary>
    public const int FreeSpaceMemberName = 2;

    /// <summary>
    /// Used space member identification
    /// </summary>
    public const int UsedSpaceMemberName = 3;

    #endregion

    #region Properties

    /// <summary>
    /// List of properties (used in the Get / Set methods)
    /// </summary>
    public static Collection<int> Members
    {
      get
      {
        // A new collection wraps the shared array on each call. Collection<int> wrapping an array
        // is fixed-size, so Add or Remove throws NotSupportedException, but an index assignment
        // writes through to s_members.
        return new Collection<int>(s_members);
      }
    }

    /// <summary>
    /// Node Identity
    /// </summary>
    [DataMember]
    private EpmNodeId m_identity;
    /// <summary>
    /// Gets or sets the identity of the node
    /// </summary>
    public EpmNodeId Identity
    {
      get
      {
        return m_identity;
      }
      set
      {
        m_identity = value;
      }
    }

    /// <summary>
    /// Volume name (ex. C:\)
    /// </summary>
    [DataMember]
    private string m_name;
    /// <summary>
    /// Gets or sets the volume name (ex. C:\)
    /// </summary>
    public string Name
    {
      get
      {
        return m_name;
      }
      set
      {
        m_name = value;
      }
    }

    /// <summary>
    /// Available space on the volume
    /// </summary>
    [DataMember]
    private long m_freeSpace;
    /// <summary>
    /// Gets or sets the available space on the volume
    /// </summary>
    public long FreeSpace
    {
      get
      {
        return m_freeSpace;
      }
      set
      {
        m_freeSpace = value;
      }
    }

    /// <summary>
    /// Space used by the database on the volume
    /// </summary>
    [DataMember]
    private long m_usedSpace;
    /// <summary>
    /// Gets or sets the space used by the database on the volume
    /// </summary>
    public long UsedSpace
    {
      get
      {
        return m_usedSpace;
      }
      set
      {
        m_usedSpace = value;
      }
    }

    #endregion

    #region Methods

    ///<summary>
    /// Generic method to get properties
    ///</summary>
    ///
    ///<param name="data">Object to have the value read</param>
    ///<param name="propertyId">Property identifier</param>
    ///
    ///<returns>Property value</returns>
    public static object Get(DatabaseVolumeData data, int propertyId)
    {
      if (data == null)
        throw new ArgumentNullException("data");

      // The identifiers must match the entries in s_members. A new member needs a case here, a
      // case in Set and an entry in that array.
      switch (propertyId)
      {
        case NameMemberName:
          return data.Name;
        case FreeSpaceMemberName:
          return data.FreeSpace;
        case UsedSpaceMemberName:
          return data.UsedSpace;
        default:
          // Any identifier outside 1 to 3, including 0, is rejected rather than ignored.
          throw new ArgumentException("Invalid member identification");
      }
    }

    ///<summary>
    /// Generic method to set properties
    ///</summary>
    ///
    ///<param name="data">Object to have the value set</param>
    ///<param name="propertyId">Property identifier</param>
    ///<param name="value">Value being set</param>
    public static void Set(DatabaseVolumeData data, int propertyId, object value)
    {
      if (data == null)
        throw new ArgumentNullException("data");

      switch (propertyId)
      {
        case NameMemberName:
          // A direct cast, so a value that is not a string throws InvalidCastException. Null is
          // accepted and stored as is.
          data.Name = (string)value;
          break;
        case FreeSpaceMemberName:
          // Convert.ToInt64 accepts any convertible numeric or numeric string. For example, "1024"
          // becomes 1024, and null becomes 0. Text that is not a number throws FormatException,
          // and a value beyond the long range throws OverflowException.
          data.FreeSpace = Convert.ToInt64(value, CultureInfo.InvariantCulture);
          break;
        case UsedSpaceMemberName:
          data.UsedSpace = Convert.ToInt64(value, CultureInfo.InvariantCulture);
          break;
        default:
          throw new ArgumentException("Invalid member identification");
      }
    }

    #endregion
  }
}
