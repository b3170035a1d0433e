/*
 * Describes one variable found by a search: its node identity, name, path name, description and
 * type definition node. It is a plain data contract whose five fields are each serialized and
 * exposed through a read-write property.
 */
namespace Melvonor.Epm.Common
{
    using System.Runtime.Serialization;
    using Melvonor.Epm.AddressSpaceModel;

    /// <summary>
    /// This class represents a variable result from the Search Service
    /// </summary>
    [DataContract]
    public class SearchVariable
    {
        #region Private members

        [DataMember()]
        private NodeIdentifier m_identity;

        [DataMember()]
        private string m_name;

        [DataMember()]
        private string m_pathName;

        [DataMember()]
        private string m_description;

        [DataMember()]
        private NodeIdentifier m_typeDefinition;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default and relies on the setters or deserialization to fill
        /// them.
        /// </summary>
        public SearchVariable() { }

        /// <summary>
        /// Assigns every value as given with no validation; null strings are kept.
        /// </summary>
        public SearchVariable(NodeIdentifier identity,
            string name,
            string pathName,
            string description, 
            NodeIdentifier typeDefinition)
        {
            this.m_identity = identity;
            this.m_name = name;
            this.m_pathName = pathName;
            this.m_description = description;
            this.m_typeDefinition = typeDefinition;
        }

        #endregion

        #region Public Properties

        public NodeIdentifier Identity
        {
            get { return m_identity; }
            set { m_identity = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Kept separate from Name, so callers must set both; neither is derived from the other.
        /// </summary>
        public string PathName
        {
            get { return m_pathName; }
            set { m_pathName = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// Identifies the type node of the variable, not the variable itself, which is Identity.
        /// </summary>
        public NodeIdentifier TypeDefinition
        {
            get { return m_typeDefinition; }
            set { m_typeDefinition = value; }
        }
        #endregion
    }
}
