using System;
using System.IO;
using System.Xml.Serialization;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Extension object of earlier versions: tag and content in plain text, without a namespace
    /// or checksum.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "EpmExtensionObject")]
    public class EpmExtensionObjectDeprecated
    {
        public string Tag { get; set; }

        public string Content { get; set; }

        public static EpmExtensionObjectDeprecated FromXml(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(EpmExtensionObjectDeprecated));

            using (TextReader reader = new StringReader(xml))
                return (EpmExtensionObjectDeprecated)serializer.Deserialize(reader);
        }
    }
}
