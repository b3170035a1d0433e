using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Equality, hashing and ordering all go through Identifier, the parent identifier and property
    /// name joined by a slash.
    /// </summary>
    [DataContract(Namespace = EpmNamespaces.EpmXsd)]
    [Serializable]
    public struct EpmPropertyNodeId : IComparable
    {
        #region Private Members
        /// <summary>
        /// The Order values fix the wire order of the data contract; changing them changes the
        /// serialized form.
        /// </summary>
        [DataMember(Order = 1)]
        private EpmNodeId m_parentIdentity;
        [DataMember(Order = 2)]
        private string m_propertyName;
        #endregion

        #region Public Properties
        /// <summary>
        /// Constructs a property with Node Id which is made up of parent and the dash plus property name
        /// </summary>
        /// <param name="parentIdentity">The parent of the property Node Id</param>
        /// <param name="propertyName">The property name</param>
        public EpmPropertyNodeId(EpmNodeId parentIdentity, string propertyName)
        {
            // An empty name is rejected as well as null, yet both cases raise
            // ArgumentNullException.
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            m_parentIdentity = parentIdentity;
            m_propertyName = propertyName;
        }

        /// <summary>
        /// Returns the identifier of the property
        /// </summary>
        public string Identifier
        {
            get 
            { 
                // For example parent "42" and property "Value" give "42/Value"; a name that itself
                // contains a slash is not escaped.
                return string.Format(CultureInfo.InvariantCulture, "{0}/{1}", 
                m_parentIdentity.Identifier, m_propertyName);
            }
        }

        /// <summary>
        /// The property name
        /// </summary>
        public string PropertyName { get { return m_propertyName; } }

        /// <summary>
        /// The parent identity of this prperty
        /// </summary>
        public EpmNodeId ParentIdentity { get { return m_parentIdentity; } }

        /// <summary>
        /// Equality comparison
        /// </summary>
        public static bool operator ==(EpmPropertyNodeId id1, EpmPropertyNodeId id2)
        {
            return id1.Equals(id2);
        }

        /// <summary>
        /// Inequality comparison
        /// </summary>
        public static bool operator !=(EpmPropertyNodeId id1, EpmPropertyNodeId id2)
        {
            return !id1.Equals(id2);
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        public static bool operator ==(EpmPropertyNodeId id1, string id2)
        {
            // Ignores case, like Equals and CompareTo.
            return string.Equals(id1.Identifier, id2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Inequality comparison
        /// </summary>
        public static bool operator !=(EpmPropertyNodeId id1, string id2)
        {
            return !string.Equals(id1.Identifier, id2, StringComparison.OrdinalIgnoreCase);
        }

        public static bool operator <(EpmPropertyNodeId id1, EpmPropertyNodeId id2)
        {
            return id1.CompareTo(id2) < 0;
        }

        public static bool operator >(EpmPropertyNodeId id1, EpmPropertyNodeId id2)
        {
            return id1.CompareTo(id2) > 0;
        }
        #endregion


        #region object members

        /// <summary>
        /// Checks if the object is equal to the NodeId value.
        /// </summary>
        /// <param name="obj">The value.</param>
        public override bool Equals(object obj)
        {
            // Null and any other type give false; CompareTo would throw for another type.
            return obj is EpmPropertyNodeId && this.CompareTo(obj) == 0 ;
        }

        /// <summary>
        /// The hash ignores case, as Equals does, so ids differing only in case hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Identifier);
        }
        
        public int CompareTo(object obj)
        {
            // Null sorts before every instance.
            if (obj == null) return 1;

            if (obj.GetType() != typeof(EpmPropertyNodeId))
            {
                throw new ArgumentException("obj must be of type EpmNodeIdProperty");
            }

            EpmPropertyNodeId other = (EpmPropertyNodeId)obj;
            // Ordering is by the full identifier text, ignoring case.
            return string.Compare(Identifier, other.Identifier, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
