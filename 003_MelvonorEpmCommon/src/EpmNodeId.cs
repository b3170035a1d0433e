using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// A value-type node identity built on a single int; 0 is the Null id.
    /// </summary>
    [DataContract]
    [Serializable]
    public struct EpmNodeId : IComparable
    {
        [DataMember]
        private int m_numericIdentifier;

        #region Static Fields
        /// <summary>
        /// Equal to default(EpmNodeId), because the default int is 0.
        /// </summary>
        private static readonly EpmNodeId s_null = new EpmNodeId(0);
        #endregion Static Fields
        /// <summary>
        /// This is a fixed constant and does not depend on any stored data.
        /// </summary>
        public static int LastNodeId
        {
            get
            {
                return 465;
            }
        }

        /// <summary>
        /// Initializes the object with a numeric value.
        /// </summary>
        public EpmNodeId(int identifier)
        {
            m_numericIdentifier = identifier;
        }

        /// <summary>
        /// A node id that is null (0).
        /// </summary>
        public static EpmNodeId Null
        {
            get { return s_null; }
        }

        /// <summary>
        /// Gets or sets the node identifier.
        /// </summary>
        public int Identifier
        {
            get { return m_numericIdentifier; }
            set { m_numericIdentifier = value; }
        }

        #region Public Methods
        /// <summary>
        /// Creates a node id from the specified object.
        /// </summary>
        /// <param name="number">Numeric value for the indentifier.</param>
        public static EpmNodeId CreateFromNumber(object number)
        {
            // Convert.ToInt32 throws on input that is not numeric or that overflows, and returns 0
            // for null, which gives Null.
            return new EpmNodeId(Convert.ToInt32(number, CultureInfo.InvariantCulture));
        }
        #endregion Public Methods

        #region Operators
        /// <summary>
        /// Compares two node ids.
        /// </summary>
        /// <returns>True if the node ids are identical.</returns>
        public static bool operator ==(EpmNodeId id1, EpmNodeId id2)
        {
            return id1.Equals(id2);
        }

        /// <summary>
        /// Compares two node ids.
        /// </summary>
        /// <returns>False is the node ids are identical</returns>
        public static bool operator !=(EpmNodeId id1, EpmNodeId id2)
        {
            return !id1.Equals(id2);
        }

        /// <summary>
        /// Compares a node id with a numeric identifier.
        /// </summary>
        /// <param name="id1">The node id object.</param>
        /// <param name="id2">The number to compare with.</param>
        /// <returns>True if the node id object numeric identifier is identical.</returns>
        public static bool operator ==(EpmNodeId id1, int id2)
        {
            // Compares only the numeric identifier, so an id equals its raw int value, for example
            // new EpmNodeId(5) == 5.
            return id1.Identifier.Equals(id2);
        }

        /// <summary>
        /// Compares a node id with a numeric identifier.
        /// </summary>
        /// <param name="id1">The node id object.</param>
        /// <param name="id2">The number to compare with.</param>
        /// <returns>False is the node id object numeric identifier is not identical.</returns>
        public static bool operator !=(EpmNodeId id1, int id2)
        {
            return !id1.Identifier.Equals(id2);
        }

        /// <summary>
        /// Returns True if less than.
        /// </summary>
        public static bool operator <(EpmNodeId id1, EpmNodeId id2)
        {
            return id1.CompareTo(id2) < 0;
        }

        /// <summary>
        /// Returns True if greater than.
        /// </summary>
        public static bool operator >(EpmNodeId id1, EpmNodeId id2)
        {
            return id1.CompareTo(id2) > 0;
        }
        #endregion Operators

        /// <summary>
        /// Does the objects have identical values.
        /// </summary>
        public override bool Equals(object obj)
        {
            // An argument of any other type returns false rather than throwing, because of the
            // type test before CompareTo.
            return obj is EpmNodeId && CompareTo(obj) == 0;
        }

        /// <summary>
        /// Returns a hash code for the object.
        /// </summary>
        public override int GetHashCode()
        {
            return m_numericIdentifier.GetHashCode();
        }

        /// <summary>
        /// Converts the identifier to an invariant string.
        /// </summary>
        public override string ToString()
        {
            return m_numericIdentifier.ToString(CultureInfo.InvariantCulture);
        }

        #region IComparable Members
        /// <summary>
        /// Compares the object to another node id.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        public int CompareTo(object obj)
        {
            // Null sorts before every id, so any id is greater than null.
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is EpmNodeId))
            {
                // Ordering is defined only between EpmNodeId values.
                throw new ArgumentException("obj must be of type EpmNodeId");
            }

            EpmNodeId other = (EpmNodeId)obj;

            return Identifier.CompareTo(other.Identifier);
        }
        #endregion IComparable Members
    }
}
