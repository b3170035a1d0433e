using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.IO;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Classe usada para guardar o conteúdo de arquivos que estão dentro dos PGDs em um objeto.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/EpmStudio.Infrastructure")]
    public class FileContentData
    {
        /// <summary>
        /// Chave do campo Tag.
        /// </summary>
        public static readonly string Tag = "Melvonor Plant Manager Resource Format v1.0";

        /// <summary>
        /// Descrição do arquivo.
        /// </summary>
        [DataMember]
        private string m_description;

        /// <summary>
        /// O conteúdo do arquivo que está guardado dentro dos PGDs na base64.
        /// </summary>
        [DataMember]
        private string m_contentInBase64;

        /// <summary>
        /// O conteúdo do arquivo que irá ser serializado. Ele fica guardado como string no created. E é definido apenas na hora do accept.
        /// </summary>
        private string m_content = string.Empty;

        /// <summary>
        /// Construtor.
        /// </summary>
        public FileContentData()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="description">Descrição do arquivo.</param>
        /// <param name="content">Conteúdo do arquivo.</param>
        public FileContentData(string description, string content)
        {
            // Content stays plain text in memory; the base64 field is filled only when ToXml runs.
            m_description = description;
            m_content = content;
        }

        /// <summary>
        /// Descrição do arquivo.
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }

            set
            {
                m_description = value;
            }
        }

        /// <summary>
        /// Conteúdo do arquivo, que ficará auto serializado no atributo m_ContentInBase64.
        /// </summary>
        public string Content
        {
            get
            {
                return m_content;
            }

            set
            {
                m_content = value;
            }
        }

        /// <summary>
        /// Converte o objeto FileContentData e seu conteúdo em Xml, zipado em Base64.
        /// </summary>
        /// <returns>Strign XML .</returns>
        public string ToXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(stringBuilder))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(FileContentData));
                // A null Content is written as empty text. The order is UTF-8 bytes, then GZip,
                // then base64, and FromXml undoes these steps in reverse.
                byte[] contentData = Encoding.UTF8.GetBytes(m_content ?? string.Empty);
                byte[] contentInGZip = StreamGZip.CompressStream(contentData);
                // This line sets the serialized field on this instance, so calling ToXml changes
                // the object.
                m_contentInBase64 = Convert.ToBase64String(contentInGZip, Base64FormattingOptions.InsertLineBreaks);
                serializer.WriteObject(writer, this);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Converte um XML em referente a esta classe no objeto correspondente.
        /// </summary>
        /// <param name="xml">Tring contendo o XML contendo o objeto FileContentData.</param>
        /// <returns>Retorna uma nova instancia de FileContentData.</returns>
        public static FileContentData FromXml(string xml)
        {
            // Blank or whitespace XML gives an empty instance instead of throwing.
            if (string.IsNullOrWhiteSpace(xml))
            {
                return new FileContentData();
            }

            using (StringReader stringReader = new StringReader(xml))
            using (XmlReader reader = XmlReader.Create(stringReader))
            {
                DataContractSerializer deserializer = new DataContractSerializer(typeof(FileContentData));
                // The result of the as cast is used without a null check, so XML of another type
                // fails at the next line.
                FileContentData fileContentData = deserializer.ReadObject(reader) as FileContentData;
                byte[] contentInGZip = Convert.FromBase64String(fileContentData.m_contentInBase64);
                byte[] contentData = StreamGZip.DecompressStream(contentInGZip);
                // Content is not a data member, so it is rebuilt from the decompressed base64
                // payload after deserialization.
                fileContentData.Content = Encoding.UTF8.GetString(contentData);
                return fileContentData;
            }
        }
    }
}
