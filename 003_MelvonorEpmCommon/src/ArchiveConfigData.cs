/*
 * Holds the settings of one archive (path, base name, sizes, growth, period and auto-cleanup) as a
 * data contract, with a second, integer-keyed way to reach them. Each *MemberName constant
 * identifies one property, Members lists those ids, and the static Get and Set switch on an id to
 * read or write the matching property. A caller can therefore loop over Members and move every
 * setting through Get and Set without naming the properties. Equals, GetHashCode and Clone each
 * cover the same eleven fields, so adding a setting means touching the constants, s_members, Get,
 * Set, Equals, GetHashCode and Clone together.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Melvonor.Epm.Common
{
	#region ArchiveConfigData
	[DataContract]
    public class ArchiveConfigData: ICloneable
    {
        #region Fields
        /// <summary>
        /// Ids for Get, Set and Members. The numbering skips 3, so the ids are not contiguous and
        /// cannot be used as array indexes.
        /// </summary>
        public const int PathMemberName = 1;
        public const int BaseNameMemberName = 2;
        public const int InitialSizeMemberName = 4;
        public const int MaxSizeMemberName = 5;
        public const int GrowthTypeMemberName = 6;
        public const int GrowthCountMemberName = 7;
        public const int PeriodTypeMemberName = 8;
        public const int PeriodCountMemberName = 9;
        public const int AutoCleanupEnabledMemberName = 10;        
        public const int AutoCleanupValueMemberName = 11;        
        public const int AutoCleanupPeriodMemberName = 12;
                        
        [DataMember]
        private string m_path;
        [DataMember]
        private string m_baseName;
        [DataMember]
        private int m_initialSize;
        [DataMember]
        private int m_maxSize;
        [DataMember]
        private GrowthType m_growthType;
        [DataMember]
        private short m_growthCount;
        [DataMember]
        private ArchivePeriodType m_periodType;
        [DataMember]
        private short m_periodCount;
        [DataMember]
        private bool m_autoCleanupEnabled;
        /// <summary>
        /// These defaults apply to instances created with new. A deserialized instance takes its
        /// values from the serialized data.
        /// </summary>
        [DataMember]
        private int m_autoCleanupValue = 1;
        [DataMember]
        private AutoCleanupPeriodType m_autoCleanupPeriod = AutoCleanupPeriodType.Year;
        /// <summary>
        /// Holds every id once, in the order Members hands them out. An id missing here is skipped
        /// by callers that iterate Members, even if Get and Set handle it.
        /// </summary>
        private static readonly int[] s_members = new int[] { PathMemberName, BaseNameMemberName, InitialSizeMemberName, MaxSizeMemberName, GrowthTypeMemberName,  GrowthCountMemberName, PeriodTypeMemberName, PeriodCountMemberName, AutoCleanupEnabledMemberName, AutoCleanupValueMemberName, AutoCleanupPeriodMemberName };
        #endregion Fields
        #region Constructors
        public ArchiveConfigData()
        {
        }
        #endregion Constructors

        #region Static Members
        /// <summary>
        /// Each call returns a new Collection over s_members, giving the ids in declaration order.
        /// </summary>
        public static Collection<int> Members
        {
            get
            {
                return new Collection<int>(s_members);
            }
        }
        #endregion Static Members
        #region Public properties
        public string Path
        {
            get { return m_path; }
            set { m_path = value; }
        }
        
        public string BaseName
        {
            get { return m_baseName; }
            set { m_baseName = value; }
        }
        
        public int InitialSize
        {
            get { return m_initialSize; }
            set { m_initialSize = value; }
        }
        
        public int MaxSize
        {
            get { return m_maxSize; }
            set { m_maxSize = value; }
        }
        
        public GrowthType GrowthType
        {
            get { return m_growthType; }
            set { m_growthType = value; }
        }
        
        /// <summary>
        /// Declared as short, so Set narrows incoming values with Convert.ToInt16.
        /// </summary>
        public short GrowthCount
        {
            get { return m_growthCount; }
            set { m_growthCount = value; }
        }
        
        public ArchivePeriodType PeriodType
        {
            get { return m_periodType; }
            set { m_periodType = value; }
        }
        
        public short PeriodCount
        {
            get { return m_periodCount; }
            set { m_periodCount = value; }
        }
        
        public bool AutoCleanupEnabled
        {
            get { return m_autoCleanupEnabled; }
            set { m_autoCleanupEnabled = value; }
        }

        public int AutoCleanupValue
        {
            get
            {
                return m_autoCleanupValue;
            }

            set
            {
                m_autoCleanupValue = value;
            }
        }
        public AutoCleanupPeriodType AutoCleanupPeriod
        {
            get
            {
                return m_autoCleanupPeriod;
            }

            set
            {
                m_autoCleanupPeriod = value;
            }
        }

        /// <summary>
        /// Maps an id to its property value, boxed. GrowthType and PeriodType come back as int,
        /// while AutoCleanupPeriod comes back as its enum type. Null data throws
        /// ArgumentNullException. An id outside the constants, for example 3, throws
        /// ArgumentException.
        /// </summary>
        public static object Get(ArchiveConfigData data, int propertyId)
        {
            if (data == null) throw new ArgumentNullException("data");
            switch (propertyId)
            {
                case PathMemberName: return data.Path;
                case BaseNameMemberName: return data.BaseName;
                case InitialSizeMemberName: return data.InitialSize;
                case MaxSizeMemberName: return data.MaxSize;
                case GrowthTypeMemberName: return (int)data.GrowthType;
                case GrowthCountMemberName: return data.GrowthCount;
                case PeriodTypeMemberName: return (int)data.PeriodType;
                case PeriodCountMemberName: return data.PeriodCount;
                case AutoCleanupEnabledMemberName: return data.AutoCleanupEnabled;
                case AutoCleanupValueMemberName: return data.AutoCleanupValue;
                case AutoCleanupPeriodMemberName: return data.AutoCleanupPeriod;
                default: throw new ArgumentException("Invalid member identification");
            }
        }
        /// <summary>
        /// Writes value into the property selected by id. Path and BaseName are cast directly: a
        /// non-string value throws InvalidCastException, and null is stored as null. The other
        /// cases go through Convert with invariant culture, so null becomes 0 or false and the
        /// string "25" becomes 25. A value beyond Int16 range for GrowthCount or PeriodCount throws
        /// OverflowException. Enum properties are set from any int without a range check, and a
        /// boxed enum value from Get converts back through Convert.ToInt32.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public static void  Set (ArchiveConfigData data, int propertyId, object value)
        {
            if (data == null) throw new ArgumentNullException("data");
            switch (propertyId)
            {
                case PathMemberName: data.Path = (string)value; break;
                case BaseNameMemberName: data.BaseName = (string)value; break;
                case InitialSizeMemberName: data.InitialSize = Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case MaxSizeMemberName: data.MaxSize = Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case GrowthTypeMemberName: data.GrowthType = (GrowthType)Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case GrowthCountMemberName: data.GrowthCount = Convert.ToInt16(value, CultureInfo.InvariantCulture); break;
                case PeriodTypeMemberName: data.PeriodType = (ArchivePeriodType)Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case PeriodCountMemberName: data.PeriodCount = Convert.ToInt16(value, CultureInfo.InvariantCulture); break;
                case AutoCleanupEnabledMemberName: data.AutoCleanupEnabled = Convert.ToBoolean(value, CultureInfo.InvariantCulture); break;
                case AutoCleanupValueMemberName: data.AutoCleanupValue = Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case AutoCleanupPeriodMemberName: data.AutoCleanupPeriod = (AutoCleanupPeriodType)Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                default: throw new ArgumentException("Invalid member identification");
            }
        }
        #endregion Public properties

        #region ICloneable Members
        

        /// <summary>
        /// Compares all eleven settings by value, with strings compared by ordinal content. Any obj
        /// that is not an ArchiveConfigData, including null, goes to Object.Equals. That is
        /// reference equality, so it returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ArchiveConfigData data = obj as ArchiveConfigData;
            if (data != null)
            {
                return (data.Path == Path && data.BaseName == BaseName
                       && data.GrowthType == GrowthType && data.GrowthCount == GrowthCount
                       && data.InitialSize == InitialSize
                       && data.MaxSize == MaxSize && data.PeriodType == PeriodType
                       && data.PeriodCount == PeriodCount
                       && data.AutoCleanupEnabled == AutoCleanupEnabled
                       && data.AutoCleanupValue == AutoCleanupValue
                       && data.AutoCleanupPeriod == AutoCleanupPeriod);
            }
            return base.Equals (obj);
        }

        /// <summary>
        /// XORs the hashes of the same fields Equals compares, using 0 for null strings, so equal
        /// instances produce equal hashes. Every field is mutable, so changing a setting after the
        /// instance is placed in a hashed collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
	        return (m_path != null ? m_path.GetHashCode() : 0) ^
		        (m_baseName != null ? m_baseName.GetHashCode() : 0) ^
		        m_growthType.GetHashCode() ^
		        m_growthCount.GetHashCode() ^
		        m_initialSize.GetHashCode() ^
		        m_maxSize.GetHashCode() ^
		        m_periodCount.GetHashCode() ^
		        m_periodType.GetHashCode() ^
		        m_autoCleanupEnabled.GetHashCode() ^
		        m_autoCleanupValue.GetHashCode() ^
		        m_autoCleanupPeriod.GetHashCode();
        }

        /// <summary>
        /// Builds a new instance through the property setters, one assignment per setting. The
        /// strings are shared references, but being immutable they cannot be changed through either
        /// copy.
        /// </summary>
        public object Clone()
        {
            return new ArchiveConfigData
            {
                Path = this.Path,
                BaseName = this.BaseName,
                GrowthType = this.GrowthType,
                GrowthCount = this.GrowthCount,
                InitialSize = this.InitialSize,
                MaxSize = this.MaxSize,
                PeriodType = this.PeriodType,
                PeriodCount = this.PeriodCount,
                AutoCleanupEnabled = this.AutoCleanupEnabled,
                AutoCleanupValue = this.AutoCleanupValue,
                AutoCleanupPeriod = this.AutoCleanupPeriod
            };
        }
#endregion
    }
#endregion
}
