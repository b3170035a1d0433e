/*
 * Groups the attribute writes for one node: a node id plus a WriteAttributeValueCollection, with a
 * list type for several such groups. Both constructors create the attribute collection. The
 * AttributeValues property has no setter, so callers add items to the existing collection instead
 * of replacing it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract()]
    public class WriteValue
    {

        #region Public

        #region Constructor

        public WriteValue()
        {
            m_attributeValues = new WriteAttributeValueCollection();
        }

        public WriteValue(EpmNodeId nodeId)
        {
            m_attributeValues = new WriteAttributeValueCollection();
            m_nodeId = nodeId;
        }

        #endregion Constructor

        #region Properties

        public EpmNodeId NodeId
        {
            get
            {
                return m_nodeId;
            }
            set
            {
                m_nodeId = value;
            }
        }

        /// <summary>
        /// The collection is created by the constructors. Because the field is a data member,
        /// deserialization fills it from the payload instead.
        /// </summary>
        public WriteAttributeValueCollection AttributeValues
        {
            get
            {
                return m_attributeValues;
            }
        }

        #endregion Properties

        #endregion

        #region Private

        #region Fields

        [DataMember()]
        private EpmNodeId m_nodeId;
        [DataMember()]
        private WriteAttributeValueCollection m_attributeValues;

        #endregion

        #endregion

    }

    [Serializable]
    public class WriteValueCollection : Collection<WriteValue>
    {
        #region Public

        #region Constructors

        public WriteValueCollection()
        {
        }

        /// <summary>
        /// Wraps the given list without copying it, so changes made through either one show in
        /// both.
        /// </summary>
        public WriteValueCollection(System.Collections.Generic.IList<WriteValue> values)
            : base(values)
        {
        }

        #endregion

        #endregion

    }
}
