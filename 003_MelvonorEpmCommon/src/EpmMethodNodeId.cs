using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Equality, hashing and ordering all go through Identifier, so two instances with different
    /// parents and names match only if the joined strings match.
    /// </summary>
    [DataContract(Namespace = EpmNamespaces.EpmXsd)]
    [Serializable]
    public struct EpmMethodNodeId : IComparable
    {
        #region Private Members
        /// <summary>
        /// The Order values fix the wire order of the data contract; changing them changes the
        /// serialized form.
        /// </summary>
        [DataMember(Order = 1)]
        private EpmNodeId m_parentIdentity;
        [DataMember(Order = 2)]
        private string m_methodName;
        #endregion

        #region Public Properties
        /// <summary>
        /// Constructs a method with Node Id which is made up of parent and the dash plus method name
        /// </summary>
        /// <param name="parentIdentity">The parent of the method Node Id</param>
        /// <param name="methodName">The method name</param>
        public EpmMethodNodeId(EpmNodeId parentIdentity, string methodName)
        {
            // An empty name is rejected as well as null, yet both cases raise
            // ArgumentNullException.
            if (String.IsNullOrEmpty(methodName))
            {
                throw new ArgumentNullException("methodName");
            }

            // The parent id is not checked, so any EpmNodeId value is accepted.
            m_parentIdentity = parentIdentity;
            m_methodName = methodName;
        }

        /// <summary>
        /// The prefix which identifies the index of collection
        /// </summary>
        static public string Prefix { get { return "/method:"; } }

        /// <summary>
        /// Returns the identifier of the method
        /// </summary>
        public string Identifier
        {
            get
            {
                // Identifier joins the parent identifier, the "/method:" prefix and the name, for
                // example parent "42" and "Start" give "42/method:Start".
                return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}",
               m_parentIdentity.Identifier, Prefix, m_methodName);
            }
        }

        /// <summary>
        /// The method name
        /// </summary>
        public string MethodName { get { return m_methodName; } }

        /// <summary>
        /// The parent identity of this method
        /// </summary>
        public EpmNodeId ParentIdentity { get { return m_parentIdentity; } }

        /// <summary>
        /// Equality comparison
        /// </summary>
        public static bool operator ==(EpmMethodNodeId id1, EpmMethodNodeId id2)
        {
            return id1.Equals(id2);
        }

        /// <summary>
        /// Inequality comparison
        /// </summary>
        public static bool operator !=(EpmMethodNodeId id1, EpmMethodNodeId id2)
        {
            return !id1.Equals(id2);
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        public static bool operator ==(EpmMethodNodeId id1, string id2)
        {
            // Ignores case, like Equals and CompareTo.
            return string.Equals(id1.Identifier, id2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Inequality comparison
        /// </summary>
        public static bool operator !=(EpmMethodNodeId id1, string id2)
        {
            return !string.Equals(id1.Identifier, id2, StringComparison.OrdinalIgnoreCase);
        }

        public static bool operator <(EpmMethodNodeId id1, EpmMethodNodeId id2)
        {
            return id1.CompareTo(id2) < 0;
        }

        public static bool operator >(EpmMethodNodeId id1, EpmMethodNodeId id2)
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
            return obj is EpmMethodNodeId && this.CompareTo(obj) == 0;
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

            if (obj.GetType() != typeof(EpmMethodNodeId))
            {
                throw new ArgumentException("obj must be of type EpmMethodNodeId");
            }

            EpmMethodNodeId other = (EpmMethodNodeId)obj;
            // Ordering is by the full identifier, so ids sort first by parent identifier text and
            // then by method name, ignoring case.
            return string.Compare(Identifier, other.Identifier, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
