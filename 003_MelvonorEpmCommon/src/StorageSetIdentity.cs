using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the basic information of a StorageSet: the Id and Name
    /// </summary>
    [Serializable]
    [DataContract]
    public class StorageSetIdentity
    {
        /// <summary>
        /// The storage set id is 16-bit, like the access group id, with a range of -32768 to 32767.
        /// </summary>
        private Int16 m_id;
        private string m_name;

        public StorageSetIdentity()
        {
        }

        /// <summary>
        /// Only the id is set, and Name stays null.
        /// </summary>
        public StorageSetIdentity(Int16 storageSetIdentity)
        {
            m_id = storageSetIdentity;
        }

        /// <summary>
        /// Gets or sets the Id of the StorageSet
        /// </summary>
        [DataMember]
        public Int16 Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Gets or sets the Name of the StorageSet
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
    }
}
