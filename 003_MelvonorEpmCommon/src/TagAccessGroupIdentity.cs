using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the basic information of a TagAccessGroup: the Id and Name
    /// </summary>
    [Serializable]
    [DataContract]
    public class TagAccessGroupIdentity
    {
        /// <summary>
        /// The Id is a 16-bit value, so group ids range from -32768 to 32767.
        /// </summary>
        private Int16 m_id;
        private string m_name;

        /// <summary>
        /// The parameterless constructor leaves Id at 0 and Name null. The other constructor sets
        /// only Id, so Name stays null until it is set.
        /// </summary>
        public TagAccessGroupIdentity()
        {
        }

        public TagAccessGroupIdentity(Int16 id)
        {
            m_id = id;
        }

        /// <summary>
        /// Gets or sets the Id of the TagAccessGroup
        /// </summary>
        [DataMember]
        public Int16 Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Gets or sets the Name of the TagAccessGroup
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
    }
}
