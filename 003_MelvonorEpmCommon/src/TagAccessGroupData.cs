using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Represents the Name and Description of a TagAccessGroup
    /// </summary>
    [Serializable]
    [DataContract]
    public class TagAccessGroupData
    {
        /// <summary>
        /// The contract is on the properties, so they define the serialized member names. Renaming
        /// a property changes the contract.
        /// </summary>
        private string m_name;
        private string m_description;

        public TagAccessGroupData()
        {
        }

        /// <summary>
        /// Both values are stored as given, and null or empty strings are not rejected.
        /// </summary>
        public TagAccessGroupData(string name, string description)
        {
            m_name = name;
            m_description = description;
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

        /// <summary>
        /// Gets or sets the Description of the TagAccessGroup
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }
    }
}
