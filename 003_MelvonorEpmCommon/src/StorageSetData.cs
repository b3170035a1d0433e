using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the data of a StorageSet: the Id and Name
    /// </summary>
    [Serializable]
    [DataContract]
    public class StorageSetData
    {
        private Int16 m_id;
        private string m_name;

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
