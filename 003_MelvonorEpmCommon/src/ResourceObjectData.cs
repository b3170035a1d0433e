using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A resource object; its XML configuration holds the resource's content.
    /// </summary>
    [DataContract]
    public class ResourceObjectData
    {
        [DataMember]
        private string m_xmlConfiguration;

        /// <summary>
        /// XML configuration of the resource.
        /// </summary>
        public string XmlConfiguration
        {
            get { return m_xmlConfiguration; }
            set { m_xmlConfiguration = value; }
        }
    }
}
