using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Event Source definition data.
    /// </summary>
    [DataContract(Namespace = "http://melvonor.example/EPM/2013/05/Types.xsd", Name = "CustomTypeEventSourceData")]
    public sealed class CustomTypeEventSourceData
    {
        /// <summary>
        /// The Order values fix the element sequence in the serialized contract, so reordering or
        /// renaming them breaks compatibility with data already saved.
        /// </summary>
        [DataMember(Name = "TypeNodeId", Order = 0)]
        private NodeIdentifier m_typeNodeId;
        [DataMember(Name = "Sources", Order = 1)]
        private IList<CustomTypePropertySourceData> m_sources;
        /// <summary>
        /// Filters are optional on read, so data saved without them still deserializes, but the
        /// fields then stay null because the constructor is not run by the data contract
        /// serializer.
        /// </summary>
        [DataMember(Name = "IncludedFilters", Order = 2, IsRequired = false)]
        private IList<NodeIdentifier> m_includedFilters;
        [DataMember(Name = "ExcludedFilters", Order = 3, IsRequired = false)]
        private IList<NodeIdentifier> m_excludedFilters;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomTypeEventSourceData()
        {
            // Empty arrays rather than null let callers enumerate without null checks. Arrays are
            // fixed-size, though, so Add on these lists throws until a new list is assigned.
            m_typeNodeId = NodeIdentifier.Null;
            m_sources = new CustomTypePropertySourceData[0];
            m_includedFilters = new NodeIdentifier[0];
            m_excludedFilters = new NodeIdentifier[0];
        }

        /// <summary>
        /// Create the save data for the event source component.
        /// </summary>
        /// <param name="typeNodeId">Type definition NodeId that owns the event source component.</param>
        /// <param name="sources">Event Source definitions.</param>
        public CustomTypeEventSourceData(NodeIdentifier typeNodeId, CustomTypePropertySourceData[] sources)
        {
            m_typeNodeId = typeNodeId;
            // The caller's array is stored without copying, so later changes to it show through
            // Sources, and a null argument leaves Sources null.
            m_sources = sources;
            m_includedFilters = new NodeIdentifier[0];
            m_excludedFilters = new NodeIdentifier[0];
        }

        /// <summary>
        /// Create the save data for the event source component.
        /// </summary>
        /// <param name="typeNodeId">Type definition NodeId that owns the event source component.</param>
        /// <param name="sources">Event Source definitions.</param>
        /// <param name="includedFilters">Included filters</param>
        /// <param name="excludedFilters">Excluded filters</param>
        public CustomTypeEventSourceData(NodeIdentifier typeNodeId, CustomTypePropertySourceData[] sources, NodeIdentifier[] includedFilters, NodeIdentifier[] excludedFilters)
        {
            m_typeNodeId = typeNodeId;
            m_sources = sources;
            // Null filters passed here are kept as null, unlike the other constructors, which
            // always supply empty arrays.
            m_includedFilters = includedFilters;
            m_excludedFilters = excludedFilters;
        }

        /// <summary>
        /// Type definition NodeId that owns the event source component.
        /// </summary>
        public NodeIdentifier TypeNodeId
        {
            // Read-only after construction, except through deserialization.
            get { return m_typeNodeId; }
        }

        /// <summary>
        /// Event Source definitions.
        /// </summary>
        public IList<CustomTypePropertySourceData> Sources
        {
            get { return m_sources; }
            set { m_sources = value; }
        }

        /// <summary>
        /// Included filters
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public IList<NodeIdentifier> IncludedFilters
        {
            get { return m_includedFilters; }
            set { m_includedFilters = value; }
        }

        /// <summary>
        /// Excluded filters
        /// </summary>
        public IList<NodeIdentifier> ExcludedFilters
        {
            get { return m_excludedFilters; }
            set { m_excludedFilters = value; }
        }

    }

}
