/*
 * Holds one archive file's metadata as a data-contract object. The static Get and Set switches
 * read or write most of its values by the integer ids declared at the top. Only fields marked
 * DataMember are serialized; Progress and LastError live only in memory. Equals compares most
 * stored values, GetHashCode uses Identity alone, and Clone fills a fresh instance built by the
 * parameterless constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Archive information
    /// </summary>
    [DataContract]
    public class ArchiveData : ICloneable
    {
        /// <summary>
        /// Integer ids used as case labels in Get and Set, so each value must stay distinct;
        /// callers pass these ids, not names, to address a member.
        /// </summary>
        public const int PathMemberName = 1;
        public const int BaseNameMemberName = 2;
        public const int FileSizeMemberName = 3;
        public const int UsedSizeMemberName = 4;
        public const int MaxSizeMemberName = 5;
        public const int StateMemberName = 6;
        public const int StartTimeMemberName = 7;
        public const int GrowthTypeMemberName = 8;
        public const int GrowthCountMemberName = 9;
        public const int PeriodTypeMemberName = 10;
        public const int IsNewerMemberName = 11;
        public const int ArchiveHashMemberName = 12;
        public const int ProgressMemberName = 13;
        public const int LastErrorMemberName = 14;
        /// <summary>
        /// Fields marked DataMember make up the serialized contract, and by default
        /// DataContractSerializer names each entry after its field, so renaming or removing one
        /// changes what is read and written.
        /// </summary>
        [DataMember] private EpmNodeId m_identity;
        [DataMember] private int m_fileGroupId;
        [DataMember] private string m_path;
        [DataMember] private string m_name;
        [DataMember] private int m_fileSize;
        /// <summary>
        /// UsedSize is a long while FileSize and MaxSize are ints, which is why Set converts it
        /// with ToInt64 instead of ToInt32.
        /// </summary>
        [DataMember] private long m_usedSize;
        [DataMember] private int m_maxSize;
        [DataMember] private ArchiveState m_state;
        [DataMember] private DateTime m_startTimestamp;
        [DataMember] private DateTime m_endTimestamp;
        [DataMember] private GrowthType m_growthType;
        [DataMember] private short m_growthCount;
        [DataMember] private bool m_isNewer;
        [DataMember] private ArchivePeriodType m_periodType;
        [DataMember] private byte[] m_archiveHash;
        /// <summary>
        /// Not a DataMember, so it is not serialized; a deserialized instance holds 0 here and null
        /// in m_lastError.
        /// </summary>
        private int m_progress;
        private string m_lastError;

        /// <summary>
        /// Backing list for Members, which wraps this array in a new Collection on each call; the
        /// order here is not numeric (MaxSize comes before UsedSize).
        /// </summary>
        private static readonly int[] s_members = new int[] {
            PathMemberName, BaseNameMemberName, FileSizeMemberName, MaxSizeMemberName, UsedSizeMemberName, StateMemberName, StartTimeMemberName, GrowthTypeMemberName, GrowthCountMemberName, IsNewerMemberName, ArchiveHashMemberName, ProgressMemberName, LastErrorMemberName
        };

        /// <summary>
        /// Initializes a new instance of the ArchiveData class.
        /// </summary>
        public ArchiveData()
            : this(default(EpmNodeId))
        {
        }

        /// <summary>
        /// Initializes a new instance of the ArchiveData class.
        /// </summary>
        public ArchiveData(EpmNodeId identity)
            : this(identity, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ArchiveData class.
        /// </summary>
        public ArchiveData(EpmNodeId identity, string name)
        {
            // The other constructors chain here with default(EpmNodeId) and string.Empty, so a
            // parameterless instance has an empty BaseName, a null Path and a null hash.
            this.Identity = identity;
            this.BaseName = name;
        }

        /// <summary>
        /// Returns a copy of all members
        /// </summary>
        public static Collection<int> Members => 
            new Collection<int>(s_members);

        /// <summary>
        /// Object identity
        /// </summary>
        public EpmNodeId Identity { get => m_identity; set => m_identity = value; }

        /// <summary>
        /// Has no member id, so Get and Set cannot reach it; Equals and Clone read it through this
        /// property.
        /// </summary>
        public int FileGroupId { get => m_fileGroupId; set => m_fileGroupId = value; }

        /// <summary>
        /// File path
        /// </summary>
        public string Path { get => m_path; set => m_path = value; }

        /// <summary>
        /// File name
        /// </summary>
        public string BaseName { get => m_name; set => m_name = value; }

        /// <summary>
        /// File size
        /// </summary>
        public int FileSize { get => m_fileSize; set => m_fileSize = value; }

        public long UsedSize { get => m_usedSize; set => m_usedSize = value; }

        /// <summary>
        /// Max file size
        /// </summary>
        public int MaxSize { get => m_maxSize; set => m_maxSize = value; }

        public ArchiveState State { get => m_state; set => m_state = value; }

        public DateTime StartTimestamp { get => m_startTimestamp; set => m_startTimestamp = value; }

        /// <summary>
        /// Has no member id, so only this property reads or writes it.
        /// </summary>
        public DateTime EndTimestamp { get => m_endTimestamp; set => m_endTimestamp = value; }

        public GrowthType GrowthType { get => m_growthType; set => m_growthType = value; }

        public short GrowthCount { get => m_growthCount; set => m_growthCount = value; }

        public bool IsNewer { get => m_isNewer; set => m_isNewer = value; }

        public ArchivePeriodType PeriodType { get => m_periodType; set => m_periodType = value; }

        /// <summary>
        /// The hash is exposed through methods, not a property, and both methods pass the array
        /// reference itself, so a caller changing the returned array changes the stored hash.
        /// </summary>
        public byte[] GetArchiveHash() => m_archiveHash;
        public void SetArchiveHash(byte[] value)
        {
            m_archiveHash = value;
        }

        /// <summary>
        /// Client side information only
        /// </summary>
        public int Progress { get => m_progress; set => m_progress = value; }

        /// <summary>
        /// Client side information only
        /// </summary>
        public string LastError { get => m_lastError; set => m_lastError = value; }

        /// <summary>
        /// Returns false when no hash is stored, when lengths differ, or at the first differing
        /// byte; for example, a stored {1,2} against {1,3} fails at index 1. The argument must not
        /// be null, since its Length is read.
        /// </summary>
        public bool IsSameHash(byte[] hash)
        {
            if (m_archiveHash == null)
            {
                return false;
            }

            if (hash.Length != m_archiveHash.Length)
            {
                return false;
            }

            for (int i = 0; i < hash.Length; i++)
            {
                if (hash[i] != m_archiveHash[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the member's value boxed as object, so Get(d, FileSizeMemberName) yields a boxed
        /// int. An id outside the cases, such as 0 or 15, reaches the default branch and throws
        /// ArgumentException.
        /// </summary>
        public static object Get(ArchiveData data, int propertyId)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            switch (propertyId)
            {
                case PathMemberName:
                    return data.Path;

                case BaseNameMemberName:
                    return data.BaseName;

                case FileSizeMemberName:
                    return data.FileSize;

                case UsedSizeMemberName:
                    return data.UsedSize;

                case MaxSizeMemberName:
                    return data.MaxSize;

                case StateMemberName:
                    return data.State;

                case StartTimeMemberName:
                    return data.StartTimestamp;

                case GrowthCountMemberName:
                    return data.GrowthCount;

                case GrowthTypeMemberName:
                    return data.GrowthType;

                case PeriodTypeMemberName:
                    return data.PeriodType;

                case IsNewerMemberName:
                    return data.IsNewer;

                case ArchiveHashMemberName:
                    return data.GetArchiveHash();

                case ProgressMemberName:
                    return data.Progress;

                case LastErrorMemberName:
                    return data.LastError;

                default:
                    throw new ArgumentException("Invalid member identification");
            }
        }

        /// <summary>
        /// Set converts loosely typed input to each member's type with invariant culture, so values
        /// from text or other numeric types can be assigned by id.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public static void Set(ArchiveData data, int propertyId, object value)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            switch (propertyId)
            {
                case PathMemberName:
                    // Path and BaseName use direct casts: a null value stores null, and a
                    // non-string value throws InvalidCastException.
                    data.Path = (string)value;
                    break;

                case BaseNameMemberName:
                    data.BaseName = (string)value;
                    break;

                case FileSizeMemberName:
                    // Convert.ToInt32 accepts other numeric types and strings such as "1024". A
                    // null value gives 0, a double 2.5 rounds to 2, and anything out of Int32
                    // range throws OverflowException.
                    data.FileSize = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;

                case UsedSizeMemberName:
                    data.UsedSize = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                    break;

                case MaxSizeMemberName:
                    data.MaxSize = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;

                case StateMemberName:
                    // The value is cast through int to the enum without checking that it is a
                    // defined member, so any integer is stored.
                    data.State = (ArchiveState)Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;

                case StartTimeMemberName:
                    // Strings are parsed in the invariant culture's date format, and a null value
                    // gives DateTime.MinValue.
                    data.StartTimestamp = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                    break;

                case GrowthCountMemberName:
                    // GrowthCount is a short, so a value such as 40000, above 32767, throws
                    // OverflowException.
                    data.GrowthCount = Convert.ToInt16(value, CultureInfo.InvariantCulture);
                    break;

                case GrowthTypeMemberName:
                    data.GrowthType = (GrowthType)Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;

                case PeriodTypeMemberName:
                    data.PeriodType = (ArchivePeriodType)Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;

                case IsNewerMemberName:
                    // Accepts "True" or "false" strings, and numbers, where any nonzero value
                    // becomes true.
                    data.IsNewer = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                    break;

                case ArchiveHashMemberName:
                    // The array is stored by reference, not duplicated; a non-array value throws
                    // InvalidCastException.
                    data.SetArchiveHash((byte[])value);
                    break;

                case ProgressMemberName:
                    data.Progress = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    break;

                case LastErrorMemberName:
                    // Any object is accepted and stored as its ToString text; null stays null.
                    data.LastError = value == null ? null : value.ToString();
                    break;

                default:
                    throw new ArgumentException("Invalid member identification");
            }
        }

        /// <summary>
        /// Compares the listed values; EndTimestamp, PeriodType, the hash, Progress and LastError
        /// take no part, so instances differing only in those are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ArchiveData target = obj as ArchiveData;

            return target != null
                && Identity == target.Identity
                && FileGroupId == target.FileGroupId
                && Path == target.Path
                && BaseName == target.BaseName
                && FileSize == target.FileSize
                && UsedSize == target.UsedSize
                && MaxSize == target.MaxSize
                && State == target.State
                && StartTimestamp == target.StartTimestamp
                && GrowthType == target.GrowthType
                && GrowthCount == target.GrowthCount
                && IsNewer == target.IsNewer;
        }

        /// <summary>
        /// Uses only Identity, so instances equal under Equals share a hash. Changing Identity
        /// while the instance sits in a hashed collection leaves it under the old bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Identity.GetHashCode();
        }

        public object Clone()
        {
            // Copies values onto a new default instance. EndTimestamp, Progress and LastError are
            // not set here and keep their defaults in the copy.
            ArchiveData data = new ArchiveData()
            {
                Identity = this.Identity,
                FileGroupId = this.FileGroupId,
                Path = this.Path,
                BaseName = this.BaseName,
                FileSize = this.FileSize,
                MaxSize = this.MaxSize,
                UsedSize = this.UsedSize,
                StartTimestamp = this.StartTimestamp,
                State = this.State,
                GrowthCount = this.GrowthCount,
                GrowthType = this.GrowthType,
                PeriodType = this.PeriodType,
                IsNewer = this.IsNewer
            };
            // Passes the same array reference, so the clone and the original share one hash array.
            data.SetArchiveHash(this.GetArchiveHash());
            return data;
        }
    }
}
