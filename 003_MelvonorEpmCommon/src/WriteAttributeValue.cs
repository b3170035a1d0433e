/*
 * Pairs an attribute id with the DataValue to write, serialized through the two private fields,
 * and defines a list type for such pairs. The constructors and setters store values as given, with
 * no checks.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract()]
    public class WriteAttributeValue
    {
        #region Public

        #region Constructor

        public WriteAttributeValue()
        {
        }

        /// <summary>
        /// Stores both arguments as given. The parameterless constructor leaves both fields at
        /// their defaults.
        /// </summary>
        public WriteAttributeValue(EpmAttributeId attributeId, DataValue value)
        {

            m_attributeId = attributeId;
            m_value = value;

        }

        #endregion

        #region Properties

        public EpmAttributeId AttributeId
        {
            get
            {
                return m_attributeId;
            }
            set
            {
                m_attributeId = value;
            }
        }

        public DataValue Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        #endregion

        #endregion

        #region Private

        #region Fields

        [DataMember()]
        private EpmAttributeId m_attributeId;
        [DataMember()]
        private DataValue m_value;

        #endregion

        #endregion
    }

    [Serializable]
    public class WriteAttributeValueCollection : Collection<WriteAttributeValue>
    {
        #region Public

        #region Constructors

        public WriteAttributeValueCollection()
        {
        }

        /// <summary>
        /// Wraps the given list without copying it, so changes made through either one show in
        /// both.
        /// </summary>
        public WriteAttributeValueCollection(System.Collections.Generic.IList<WriteAttributeValue> values)
            : base(values)
        {
        }

        #endregion

        #endregion

    }
}
