using System;
using System.Runtime.Serialization;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A value of a tag as the services hand it out: the tag's identity, the quality and timestamp,
    /// and the stored value.
    /// </summary>
    [DataContract]
    public class TagDataValue
    {
        [DataMember]
        private NodeIdentifier m_identity;
        [DataMember]
        private StatusCode m_quality;
        [DataMember]
        private DateTime m_timestamp;
        [DataMember]
        private DataValue m_value;

        public NodeIdentifier Identity
        {
            get { return m_identity; }
            set { m_identity = value; }
        }

        public StatusCode Quality
        {
            get { return m_quality; }
            set { m_quality = value; }
        }

        public DateTime Timestamp
        {
            get { return m_timestamp; }
            set { m_timestamp = value; }
        }

        public DataValue Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}
