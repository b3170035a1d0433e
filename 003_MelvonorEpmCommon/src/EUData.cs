/*
 * A serializable record of an id, a display name and a description. The DataMember attributes are
 * on the private fields, so the contract uses the field names, such as m_id. The properties read
 * and write those fields with no checks.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    public class EUData
    {
        [DataMember]
        private EpmNodeId m_id;
        [DataMember]
        private string m_displayName;
        [DataMember]
        private string m_description;

        public EpmNodeId Id
        {
            get
            {
                return m_id;
            }

            set
            {
                m_id = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return m_displayName;
            }

            set
            {
                m_displayName = value;
            }
        }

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
    }
}
