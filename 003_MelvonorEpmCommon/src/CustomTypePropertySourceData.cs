using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{

    /// <summary>
    /// Event Source Data.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.example/EPM/2013/05/Types.xsd", Name = "CustomTypePropertySourceData")]
    public sealed class CustomTypePropertySourceData
    {
        /// <summary>
        /// Last in the wire order and optional, so data saved without it still reads.
        /// </summary>
        [DataMember(Name = "PropertyId", Order = 6, IsRequired = false)]
        private int m_propertyId;

        [DataMember(Name = "Name", Order = 1)]
        private string m_name;
        [DataMember(Name = "Path", Order = 2)]
        private RelativePath m_path;
        /// <summary>
        /// The Double initializer applies only when a constructor runs, and deserialization skips
        /// constructors, so a payload without PropertyType yields the enum's zero value, not
        /// Double.
        /// </summary>
        [DataMember(Name = "PropertyType", Order = 3, IsRequired=false)]
        private TagType m_propertyType = TagType.Double;
        [DataMember(Name = "AggregateFilter", Order = 4, IsRequired=false)]
        private byte[] m_aggregateFilter;
        /// <summary>
        /// Nullable so that data saved without a Monitor element can be told apart from an explicit
        /// false. The Monitor property turns a missing value into true.
        /// </summary>
        [DataMember(Name = "Monitor", Order = 5, IsRequired = false)]
        private bool? m_monitor;

        /// <summary>        
        /// Create a source definition to a property filter for a Instance reference.
        /// </summary>
        /// <param name="name">Name of the source definition.</param>
        /// <param name="browsePath">Browse path to the property from the instance. Can be either absolute or relative path.</param>
        /// <param name="propertyType">Property datatype.</param>        
        /// <param name="aggregateFilter">Encoded aggregate filter. Null if no aggregate filter used.</param>
        public CustomTypePropertySourceData(string name, RelativePath browsePath, TagType propertyType, [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]byte[] aggregateFilter)
        {
            m_name = name;
            m_path = browsePath;
            m_propertyType = propertyType;
            m_aggregateFilter = aggregateFilter;
            // This overload always monitors. Use the overload with a monitor argument to read the
            // value only on load.
            m_monitor = true;
        }

        /// <summary>        
        /// Create a source definition to a property filter for a Instance reference.
        /// </summary>
        /// <param name="name">Name of the source definition.</param>
        /// <param name="browsePath">Browse path to the property from the instance. Can be either absolute or relative path.</param>
        /// <param name="propertyType">Property datatype.</param>        
        /// <param name="aggregateFilter">Encoded aggregate filter. Null if no aggregate filter used.</param>
        /// <param name="monitor">
        /// Whether monitor the property changes. If false the property value will just be read when the event configuration is loaded or updated.
        /// </param>        
        public CustomTypePropertySourceData(string name, RelativePath browsePath, TagType propertyType, [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]byte[] aggregateFilter, bool monitor)
        {
            m_name = name;
            m_path = browsePath;
            m_propertyType = propertyType;
            m_aggregateFilter = aggregateFilter;
            m_monitor = monitor;
        }

        /// <summary>
        /// Create a source definition to a property filter for a Instance reference.
        /// </summary>
        /// <param name="name">Name of the source definition.</param>
        /// <param name="propertyId">Well-known id of the property in case of properties defined by AMS (like Description).</param>
        public CustomTypePropertySourceData(string name, int propertyId)
        {
            // Path stays null here, so the source is identified by the property id alone.
            m_name = name;
            m_propertyId = propertyId;
            // Set explicitly because the field initializer is not guaranteed on deserialized
            // instances; the same pattern repeats in the other constructors.
            m_propertyType = TagType.Double;
            m_aggregateFilter = null;
            m_monitor = true;
        }

        /// <summary>
        /// Create a source definition to a property filter for a Instance reference.
        /// </summary>
        /// <param name="name">Name of the source definition.</param>
        /// <param name="propertyId">Well-known id of the property in case of properties defined by AMS (like Description).</param>
        /// <param name="propertyType">Property datatype.</param>
        public CustomTypePropertySourceData(string name, int propertyId, TagType propertyType)
        {
            m_name = name;
            m_propertyId = propertyId;
            m_propertyType = propertyType;
            m_aggregateFilter = null;
            m_monitor = true;
        }

        /// <summary>        
        /// Create a source definition to a property filter for a Instance reference.
        /// </summary>
        /// <param name="name">Name of the source definition.</param>
        /// <param name="path">Browse path to the property from the instance. Can be either absolute or relative path.</param>
        public CustomTypePropertySourceData(string name, RelativePath path)
        {
            m_name = name;
            m_path = path;
            m_propertyType = TagType.Double;
            m_aggregateFilter = null;
            m_monitor = true;
        }

        /// <summary>
        /// Name of the source definition.
        /// </summary>
        public string Name
        {
            set { m_name = value; }
            get { return m_name; }
        }

        public TagType PropertyType
        {
            set { m_propertyType = value; }
            get { return m_propertyType; }
        }

        /// <summary>
        /// Browse path to the property from the instance. Can be either absolute or relative path.
        /// </summary>
        public RelativePath Path
        {
            set { m_path = value; }
            get { return m_path; }
        }

        /// <summary>
        /// Encoded aggregate filter. Null if no aggregate filter used.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] AggregateFilter
        {
            set { m_aggregateFilter = value; }
            get { return m_aggregateFilter; }
        }

        /// <summary>
        /// Whether monitor the property changes. If false the property value will just be read when the event configuration is loaded or updated.
        /// Monitor sources defines an alarm when the condition is met.
        /// </summary>
        public bool Monitor
        {
            set { m_monitor = value; }
            // A missing value, as in older saved data, counts as monitored.
            get { return m_monitor ?? true; }
        }
    }

}
