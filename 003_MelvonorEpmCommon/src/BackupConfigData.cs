/*
 * Holds backup settings (a path, two flags and a trigger node id) in a data contract whose four
 * private fields are what gets serialized. Besides the typed properties, the static Get and Set
 * read and write a member chosen by its string name, using the constants that Members lists, so
 * generic code can loop over Members and move values without knowing their types. Equals and
 * GetHashCode work on all four values, and Clone builds a new instance from them.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.IO;

namespace Melvonor.Epm.Common
{
    [DataContract()]
    public class BackupConfigData : ICloneable
    {

        #region Memberids

        /// <summary>
        /// Each constant is the key that Get and Set switch on and also an entry of Members, so a
        /// new member must be added in all three places together.
        /// </summary>
        public const string PathMemberName = "Path";
        public const string InsertDataFilesMemberName = "InsertDataFiles";
        public const string EnableSchedulerMemberName = "EnableScheduler";
        public const string TriggerIdMemberName = "TriggerId";

        private static readonly string[] s_members = new string[] {
            PathMemberName
            , InsertDataFilesMemberName
            , EnableSchedulerMemberName
            , TriggerIdMemberName
        };

        #endregion

        #region Fields

        [DataMember()]
        private string m_path;
        [DataMember()]
        private bool m_insertDataFiles;
        [DataMember()]
        private bool m_enableScheduler;
        [DataMember()]
        private EpmNodeId m_triggerId;

        #endregion

        #region Public

        #region Methods

        /// <summary>
        /// Converts the boxed value to the member's type before storing it. An unknown name, null
        /// included, reaches the default case and throws ArgumentException.
        /// </summary>
        public static void Set(BackupConfigData data, string memberName, object value)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            switch (memberName)
            {
                case PathMemberName:
                    // This is a plain cast: null stores null, and any value that is not a string
                    // throws InvalidCastException.
                    data.Path = (string)value;
                    break;
                case InsertDataFilesMemberName:
                    // Convert.ToBoolean accepts bools, numbers (nonzero gives true) and the
                    // strings True or False in any letter case, and turns null into false.
                    data.InsertDataFiles = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                    break;
                case EnableSchedulerMemberName:
                    data.EnableScheduler = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                    break;
                case TriggerIdMemberName:
                    // Reads the value as an Int32 and wraps it in a new EpmNodeId, writing the
                    // field directly while the other cases go through the properties.
                    data.m_triggerId = new EpmNodeId(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                    break;
                default:
                    throw new ArgumentException("Invalid member name");
            }
        }

        public static object Get(BackupConfigData data, string memberName)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            switch (memberName)
            {
                case PathMemberName:
                    return data.Path;
                case InsertDataFilesMemberName:
                    return data.InsertDataFiles;
                case EnableSchedulerMemberName:
                    return data.EnableScheduler;
                case TriggerIdMemberName:
                    // Returns the node id's Identifier rather than the EpmNodeId itself, which
                    // matches Set: Set takes a number and builds the node id from it.
                    return data.m_triggerId.Identifier;
                default:
                    throw new ArgumentException("Invalid member name");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each call wraps the static array in a new Collection. The array has a fixed size, so Add
        /// or Remove on the result throws NotSupportedException.
        /// </summary>
        public static Collection<string> Members
        {
            get
            {
                return new Collection<string>(s_members);
            }
        }

        public string Path
        {

            get
            {
                return m_path;

            }
            set
            {
                m_path = value;
            }
        }

        public bool InsertDataFiles
        {
            get
            {
                return m_insertDataFiles;
            }
            set
            {
                m_insertDataFiles = value;
            }
        }

        public bool EnableScheduler
        {
            get
            {
                return m_enableScheduler;
            }
            set
            {
                m_enableScheduler = value;
            }
        }

        public EpmNodeId TriggerId
        {
            get
            {
                return m_triggerId;
            }
            set
            {
                m_triggerId = value;
            }
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj is BackupConfigData target)
            {
                return target.Path == Path &&
                    target.InsertDataFiles == InsertDataFiles &&
                    target.EnableScheduler == EnableScheduler &&
                    target.TriggerId == TriggerId;
            }
            // Any object that is not a BackupConfigData, null included, falls back to reference
            // equality, which returns false here.
            return base.Equals(obj);
        }

        /// <summary>
        /// The shift keeps the two flags from cancelling each other: with both true the result is 1
        /// ^ (1 &lt;&lt; 1) = 3 instead of 1 ^ 1 = 0. A null Path adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            return (Path != null ? Path.GetHashCode() : 0) ^
                InsertDataFiles.GetHashCode() ^
                (EnableScheduler.GetHashCode() << 1) ^
                TriggerId.GetHashCode();
        }

        #region ICloneable Members

        /// <summary>
        /// Copies the four values through the property setters into a new instance.
        /// </summary>
        public object Clone()
        {
            return new BackupConfigData
            {
                Path = Path,
                InsertDataFiles = InsertDataFiles,
                EnableScheduler = EnableScheduler,
                TriggerId = TriggerId
            };
        }

        #endregion

        #endregion

    }
}
