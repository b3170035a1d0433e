namespace Melvonor.Epm.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Maintains the identify of a tag and its Version.
    /// </summary>
    [Serializable()]
    [DataContract]    
    public class TagVersionData
    {
        [DataMember]
        private EpmNodeId m_tagId;
        [DataMember]
        private int m_version;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TagVersionData()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        public TagVersionData(EpmNodeId identity, int version)
        {
            m_tagId = identity;
            m_version = version;
        }

        /// <summary>
        /// Identity of the tag.
        /// </summary>
        public EpmNodeId Identity
        {
            get { return m_tagId; }
            set { m_tagId = value; }
        }

        /// <summary>
        /// Version of the tag.
        /// </summary>
        public int Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
    }
}
