using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common.DB
{
    /// <summary>
    /// This class represents all the informations stored in the resource's "Query" (class QueryConsultaObjetoSupervisionDB).
    /// </summary>
    public class QueryDataDB
    {
        private Melvonor.Epm.Deprecated.QueryMode m_queryMode;

        private QueryFieldDBCollection m_fields = new QueryFieldDBCollection();

        /// <summary>
        /// Builds a new instance of query data.
        /// </summary>
        internal QueryDataDB()
        {
        }

        /// <summary>
        /// Throws when the resource has no XML; an empty configuration is never treated as an empty
        /// query.
        /// </summary>
        public static QueryDataDB LoadFromResource(ResourceObjectData resourceObject)
        {
            if (resourceObject == null)
                throw new ArgumentNullException("resourceObject");

            if (string.IsNullOrEmpty(resourceObject.XmlConfiguration))
                throw new ArgumentException("xmlConfiguration from resource is null or empty", "resourceObject");

            XmlSerializer serializer = new XmlSerializer(typeof(QueryDataDB));

            using (TextReader reader = new StringReader(resourceObject.XmlConfiguration))
                return (QueryDataDB)serializer.Deserialize(reader);
        }

        public void SaveToResource(ResourceObjectData resourceObject)
        {
            if (resourceObject == null)
                throw new ArgumentNullException("resourceObject");

            XmlSerializer serializer = new XmlSerializer(typeof(QueryDataDB));

            // The invariant culture keeps the stored XML the same on machines with different
            // regional settings.
            using (TextWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                serializer.Serialize(writer, this);
                resourceObject.XmlConfiguration = writer.ToString();
            }
        }

        public Melvonor.Epm.Deprecated.QueryMode QueryMode
        {
            get => m_queryMode;
            set => m_queryMode = value;
        }

        public QueryFieldDBCollection Fields => m_fields;
    }

    /// <summary>
    /// Collection of querie's fields.
    /// </summary>
    [Serializable]
    public class QueryFieldDBCollection : Collection<QueryFieldDB>
    {
        /// <summary>
        /// Creates a new instance of QueryFields.
        /// </summary>
        public QueryFieldDBCollection()
        {
        }

        /// <summary>
        /// Creates a new instance of QueryFields.
        /// </summary>
        public QueryFieldDBCollection(IList<QueryFieldDB> fields) : base(fields)
        {
        }

        /// <summary>
        /// Adds a range of items in the collection. Implementation of AddRange like List<T>.AddRange.
        /// </summary>
        public void AddRange(IEnumerable<QueryFieldDB> fields)
        {
            // Each item goes through Add, so any override of InsertItem in Collection still runs.
            foreach (QueryFieldDB field in fields)
                Add(field);
        }
    }

    /// <summary>
    /// Represents a field in the query.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "QueryFieldDB")]
    [DataContract]
    public class QueryFieldDB
    {
        /// <summary>
        /// The epm resource object identity.
        /// </summary>
        [DataMember]
        private EpmNodeId m_identity;

        /// <summary>
        /// The epm Color.
        /// </summary>
        [DataMember]
        private Color m_color = new Color(0, 0, 0);

        /// <summary>
        /// Build a new instance of QueryFieldDB.
        /// </summary>
        public QueryFieldDB()
        {
        }

        /// <summary>
        /// Build a new instance of QueryFieldDB.
        /// </summary>
        public QueryFieldDB(EpmNodeId identity)
        {
            Identity = identity;
        }

        /// <summary>
        /// Build a new instance of QueryFieldDB.
        /// </summary>
        public QueryFieldDB(EpmNodeId identity, Color color)
        {
            Identity = identity;
            Color = color;
        }

        /// <summary>
        /// Gets the field identity.
        /// </summary>
        [XmlElement(ElementName = "Identity")]
        public EpmNodeId Identity
        {
            get => m_identity;
            set => m_identity = value;
        }

        /// <summary>
        /// Gets the field color.
        /// </summary>
        [XmlElement(ElementName = "Color")]
        public Color Color
        {
            get => m_color;
            set => m_color = value;
        }

        /// <summary>
        /// Generates the hashcode for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the identity and color that Equals compares, so equal fields hash alike.
            return Identity.GetHashCode() ^ Color.GetHashCode();
        }

        /// <summary>
        /// Compares the two instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Two fields are equal when both the identity and the color match.
            if (obj is QueryFieldDB tmp)
                return Identity == tmp.Identity && Color == tmp.Color;

            // If it reach here it means obj is not QueryFieldDB and Equals should return false.
            return base.Equals(obj);
        }
    }
}
