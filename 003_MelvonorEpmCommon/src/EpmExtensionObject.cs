/*
 * Wraps a tagged text payload for XML storage: on write the text is UTF-8 encoded, stored as
 * Base64 and accompanied by its MD5 hash split into two 64-bit numbers, and on read the hash is
 * recomputed and compared before the text is restored. XML the current contract cannot read is
 * handed to EpmExtensionObjectDeprecated instead.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Melvonor.Epm.Deprecated;

namespace Melvonor.Epm.Common
{
    [DataContract(Name = "EpmExtensionObject", Namespace = EpmNamespaces.EpmXsd)]
    [XmlRoot(ElementName = "EpmExtensionObject", Namespace = EpmNamespaces.EpmXsd)]
    public class EpmExtensionObject
    {
        #region Private fields

        [DataMember(Name = "ChecksumLow", Order = 2)]
        private Int64 m_checksumLow;

        [DataMember(Name = "ChecksumHigh", Order = 3)]
        private Int64 m_checksumHigh;

        [DataMember(Name = "Tag", Order = 0)]
        private string m_tag = EpmExtensionObjectTags.Default;

        [DataMember(Name = "Content", Order = 1)]
        private string m_contentInBase64 = string.Empty;

        /// <summary>
        /// Not a data member, so the text travels only as m_contentInBase64 and is rebuilt from it
        /// in FromXml.
        /// </summary>
        private string m_content = string.Empty;

        #endregion

        public EpmExtensionObject() { }

        public EpmExtensionObject(string content)
        {
            this.m_content = content;
        }

        [XmlElement(ElementName = "Tag", Order = 0)]
        public string Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        [XmlIgnore]
        public string Content
        {
            get { return m_content; }
            set { m_content = value; }
        }

        public string ToXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(EpmExtensionObject));
                // Null content is written as empty, so it reads back as an empty string.
                byte[] content = Encoding.UTF8.GetBytes(this.m_content ?? string.Empty);
                byte[] checksum = MD5.Create().ComputeHash(content);
                // The 16-byte hash is split at offsets 0 and 8 using machine byte order, which
                // FromXml repeats when comparing.
                this.m_checksumLow = BitConverter.ToInt64(checksum, 0);
                this.m_checksumHigh = BitConverter.ToInt64(checksum, 8);
                // These fields are set just before WriteObject because the serializer reads them
                // from this instance, so every call to ToXml overwrites them.
                this.m_contentInBase64 = Convert.ToBase64String(content, Base64FormattingOptions.InsertLineBreaks);

                serializer.WriteObject(xmlWriter, this);
            }
            return stringBuilder.ToString();
        }

        public static EpmExtensionObject FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                // Null or empty XML gives the default tag and empty content, with no checksum
                // check.
                return new EpmExtensionObject();
            }
            using (StringReader stringReader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(stringReader))
            {
                EpmExtensionObject extObject;
                try
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(EpmExtensionObject));
                    extObject = serializer.ReadObject(xmlReader) as EpmExtensionObject;
                }
                catch (SerializationException)
                {
                    // Legacy-format objects keep their content and tag but are not
                    // checksum-verified.
                    var deprecatedExtObj = EpmExtensionObjectDeprecated.FromXml(xml);
                    return new EpmExtensionObject(deprecatedExtObj.Content) { Tag = deprecatedExtObj.Tag };
                }

                // Se não foi alterado, o XML é o mesmo.
                byte[] content = Convert.FromBase64String(extObject.m_contentInBase64);
                byte[] checksum = MD5.Create().ComputeHash(content);
                Int64 checksumLow = BitConverter.ToInt64(checksum, 0);
                Int64 checksumHigh = BitConverter.ToInt64(checksum, 8);

                if (checksumLow != extObject.m_checksumLow || checksumHigh != extObject.m_checksumHigh)
                {
                    // A mismatch in either half means the Base64 content and stored hash disagree,
                    // and the read fails.
                    throw new CryptographicException();
                }
                // Set here because deserialization fills only the data members.
                extObject.Content = Encoding.UTF8.GetString(content);
                return extObject;
            }
        }
    }
}
