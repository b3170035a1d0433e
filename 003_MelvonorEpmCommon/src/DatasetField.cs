using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Contém os campos necessários para identificar um campo de um DataSet e qual é seu modo.
    /// </summary>
    [XmlRoot(ElementName = "DatasetField", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    [DataContract(Name = "DatasetField", Namespace = "http://melvonor.com.br/EPM/2013/05/Types.xsd")]
    public class DatasetField : ICloneable
    {
        /// <summary>
        /// Datasuite Mode
        /// </summary>
        [DataMember(Name = "Mode", Order = 0)]
        private DatasetMode m_datasetMode;

        /// <summary>
        /// Node Indentifier
        /// </summary>
        [DataMember(Name = "Identity", Order = 1)]
        private NodeIdentifier m_nodeIdentifier;

        /// <summary>
        /// Variable Alias
        /// </summary>
        [DataMember(Name = "Alias", Order = 2, IsRequired = false)]
        private string m_alias;

        /// <summary>
        /// Construtor.
        /// </summary>
        public DatasetField()
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="identity">NodeIdentifier associado.</param>        
        public DatasetField(NodeIdentifier identity)
        {
            // The mode stays null here, so callers that read Mode must handle null.
            m_nodeIdentifier = identity;
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="identity">NodeIdentifier associado.</param>
        /// <param name="mode">Mode.</param>        
        public DatasetField(NodeIdentifier identity, DatasetMode mode)
        {
            m_nodeIdentifier = identity;
            m_datasetMode = mode;
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="identity">NodeIdentifier associado.</param>
        /// <param name="alias">Alias associado.</param>
        /// <param name="mode">Mode.</param>        
        public DatasetField(NodeIdentifier identity, string alias, DatasetMode mode)
        {
            m_nodeIdentifier = identity;
            m_datasetMode = mode;
            m_alias = alias;
        }

        /// <summary>
        /// Gets/sets o Mode do Dataset.
        /// </summary>
        public DatasetMode Mode
        {
            get { return m_datasetMode; }
            set { m_datasetMode = value; }
        }

        /// <summary>
        /// Gets/sets o Node Identifier
        /// </summary>
        public NodeIdentifier Identity
        {
            get { return m_nodeIdentifier; }
            set { m_nodeIdentifier = value; }
        }

        /// <summary>
        /// Gets/sets a variável do Alias.
        /// </summary>
        public string Alias
        {
            get { return m_alias; }
            set { m_alias = value; }
        }

        /// <summary>
        /// Clone a instance.
        /// </summary>
        /// <returns>Return a shallow instance.</returns>
        public object Clone()
        {
            // The node identifier and mode are shared, not copied, so changing a mode through the
            // clone also changes the original.
            return new DatasetField
            {
                m_nodeIdentifier = this.m_nodeIdentifier,
                m_datasetMode = this.m_datasetMode,
                m_alias = this.m_alias
            };
        }
    }
}
