using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Deprecated query: a mode and the fields it reads, stored with the XmlSerializer.
    /// </summary>
    [Serializable]
    public class QueryData
    {
        public QueryMode QueryMode { get; set; }

        public List<Version1.DatasetField> Fields { get; set; } = new List<Version1.DatasetField>();

        public static QueryData FromXml(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(QueryData));

            using (TextReader reader = new StringReader(xml))
                return (QueryData)serializer.Deserialize(reader);
        }
    }
}
