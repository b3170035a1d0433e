using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the basic information of a tag: the Id and Name
    /// </summary>
    [Serializable]
    [DataContract]
    public class TagIdentity
    {
        private string m_name;
        /// <summary>
        /// EpmNodeId is serialized through the Identity property, so it must itself be serializable
        /// by the data contract serializer.
        /// </summary>
        private EpmNodeId m_identity;
        
        /// <summary>
        /// The parameterless constructor leaves both Identity and Name null.
        /// </summary>
        public TagIdentity()
        {
        }

        public TagIdentity(EpmNodeId identity, string name)
        {
            m_identity = identity;
            m_name = name;
        }
        /// <summary>
        /// Gets or sets the Id of the tag
        /// </summary>
        [DataMember]
        public EpmNodeId Identity
        {
            get { return m_identity; }
            set { m_identity = value; }
        }

        /// <summary>
        /// Gets or sets the Name of the tag
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

    }
}
