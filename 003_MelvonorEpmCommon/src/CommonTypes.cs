/*
 * Holds shared dataset types: DatasetPeriod resolves either of its two subclasses into a concrete
 * TimeInterval and span, and DatasetData pairs such a period with a field list and reads or writes
 * itself as data-contract XML, converting from the older QueryData format when that XML fails to
 * deserialize. It also provides fixed administrator user and group objects, a delegate-driven
 * equality comparer and a serializable value-and-error pair.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Classe abstrata de definição da propriedade de período do Dataset
    /// </summary>
    [XmlInclude(typeof(TimeInterval))]
    [XmlInclude(typeof(RecentPeriod))]
    [DataContractAttribute(Namespace = EpmNamespaces.EpmXsd)]
    [XmlRoot("DatasetPeriod", Namespace = EpmNamespaces.EpmXsd)]
    [KnownType(typeof(RecentPeriod))]
    [KnownType(typeof(TimeInterval))]
    public abstract class DatasetPeriod : ICloneable
    {
        /// <summary>
        /// A TimeInterval is returned unchanged, a RecentPeriod is converted by
        /// RecentPeriod.ToTimeInterval, and any other subclass is rejected with ArgumentException.
        /// </summary>
        public static TimeInterval ToTimeInterval(DatasetPeriod datasetPeriod)
        {
            if (datasetPeriod == null)
            {
                throw new ArgumentNullException("datasetPeriod");
            }
            TimeInterval result = datasetPeriod as TimeInterval;
            if (result != null)
            {
                return result;
            }
            RecentPeriod recentPeriod = datasetPeriod as RecentPeriod;

            if (recentPeriod != null)
            {
                return RecentPeriod.ToTimeInterval(recentPeriod);
            }
            throw new ArgumentException("Invalid parameter object type", "datasetPeriod");
        }

        /// <summary>
        /// The span is EndTime minus StartTime of the resolved interval, e.g. 08:00 to 10:30 gives
        /// 2h30m; it is negative if the end precedes the start.
        /// </summary>
        public static TimeSpan ToTimeSpan(DatasetPeriod datasetPeriod)
        {
            if (datasetPeriod == null)
            {
                throw new ArgumentNullException("datasetPeriod");
            }

            TimeInterval timeInterval = ToTimeInterval(datasetPeriod);
            return timeInterval.EndTime - timeInterval.StartTime;
        }

        #region IClonable Members

        public abstract object Clone();

        #endregion

    }

    [DataContractAttribute(Name = "DatasetData", Namespace = EpmNamespaces.EpmXsd)]
    public class DatasetData
    {
        /// <summary>
        /// A new instance starts with a RecentPeriod and an empty list, so Period and Fields stay
        /// non-null until a setter assigns null.
        /// </summary>
        [DataMember(Name = "Period", Order = 0)]
        private DatasetPeriod m_datasetPeriod = new RecentPeriod();

        [DataMember(Name = "Fields", Order = 1)]
        private List<DatasetField> m_fields = new List<DatasetField>();

        public DatasetData()
        {
        }

        /// <summary>
        /// Null or empty input yields the defaults; current-format XML is tried first, and only a
        /// SerializationException switches to the legacy path, while other exceptions propagate.
        /// </summary>
        public static DatasetData FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml)) { return new DatasetData(); }
            try
            {
                return DataContractXmlHelper.FromXml<DatasetData>(xml);
            }
            catch (SerializationException)
            {
                // Legacy XML is converted: its query mode supplies the period, and every legacy
                // field identity becomes a DatasetField sharing one mode derived from that same
                // query mode.
                var queryData = Melvonor.Epm.Deprecated.QueryData.FromXml(xml);
                var datasetMode = queryData.QueryMode.ToDatasetMode().ToDatasetMode();

                return new DatasetData()
                {
                    m_datasetPeriod = queryData.QueryMode.ToDatasetPeriod(),
                    m_fields = queryData.Fields.Select(df => new DatasetField(df.Identity, datasetMode)).ToList(),
                };
            }
        }

        public string ToXml()
        {
            return DataContractXmlHelper.ToXml(this);
        }

        public DatasetPeriod Period
        {
            get
            {
                return m_datasetPeriod;
            }

            set
            {
                m_datasetPeriod = value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<DatasetField> Fields
        {
            get
            {
                return m_fields;
            }

            set
            {
                m_fields = value;
            }
        }

    }

    /// <summary>
    /// Each property returns the same static UserData or GroupData instance on every call, created
    /// once with the type.
    /// </summary>
    public static class EpmEngineConstants
    {
        private static readonly UserData s_adminUser = new UserData("sa", "EPM User Administrator");
        private static readonly GroupData s_adminGroup = new GroupData("AdminGroup", "EPM User Administrator Group");

        public static UserData AdminUserData { get { return s_adminUser; } }
        public static string AdminUserName { get { return s_adminUser.UserName; } }
        public static GroupData AdminGroupData { get { return s_adminGroup; } }
        public static string AdminGroupName { get { return s_adminGroup.Name; } }
    }

    /// <summary>
    /// Fulfils IEqualityComparer through the supplied functions; the shorter constructors fill in
    /// whichever is missing with T's own Equals or GetHashCode.
    /// </summary>
    public class EpmEqualityComparer<T> : IEqualityComparer<T>
    {
        private Func<T, T, bool> m_equalsFunction;
        private Func<T, int> m_hashCodeFunction;

        /// <summary>
        /// The default equality calls Equals on the first argument, so x must be non-null unless a
        /// custom function is supplied.
        /// </summary>
        public EpmEqualityComparer()
            : this((x, y) => x.Equals(y))
        {

        }

        public EpmEqualityComparer(Func<T, T, bool> equalsFunction)
            : this(equalsFunction, (x) => x.GetHashCode())
        {
        }

        public EpmEqualityComparer(Func<T, int> hashCodeFunction)
            : this((x, y) => x.Equals(y), hashCodeFunction)
        {
        }

        /// <summary>
        /// Items equal under equalsFunction need equal results from hashCodeFunction, or hashed
        /// collections such as Dictionary and HashSet will miss matches.
        /// </summary>
        public EpmEqualityComparer(Func<T, T, bool> equalsFunction, Func<T, int> hashCodeFunction)
        {
            m_equalsFunction = equalsFunction;
            m_hashCodeFunction = hashCodeFunction;
        }

        public bool Equals(T x, T y)
        {
            return m_equalsFunction(x, y);
        }


        public int GetHashCode(T obj)
        {
            return m_hashCodeFunction(obj);
        }
    }

    /// <summary>
    /// Setters are private, so values come only from the constructor or from DataContractSerializer
    /// filling the data members.
    /// </summary>
    [DataContract]
    public class EvaluationData
    {
        [DataMember]
        public object Value { get; private set; }
        [DataMember]
        public string Error { get; private set; }

        public EvaluationData(object value, string error)
        {
            Value = value;
            Error = error;
        }
    }
}
