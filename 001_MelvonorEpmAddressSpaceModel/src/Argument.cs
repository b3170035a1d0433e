/*
 * Describes one method argument as a serializable data contract: name, data type node, value rank,
 * array dimensions and description. The shorter constructors all chain into the five-parameter
 * one, filling in a scalar rank and an empty dimension list. The private fields are what the
 * serializer writes, in Order 0 through 4.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// An argument used in a method call.
    /// </summary>
    [DataContract(Name = "Argument")]
    public class Argument
    {
        #region Constructors
        /// <summary>
        /// Defaults to a scalar value rank, a new empty dimension list and an empty description, so
        /// ArrayDimensions is not null after this constructor.
        /// </summary>
        public Argument(String name, NodeIdentifier dataType) 
        : 
            this(name, dataType, ValueRanks.Scalar, new List<uint> (), String.Empty)
        { }

        public Argument(String name, NodeIdentifier dataType, String description) 
        : 
            this(name, dataType, ValueRanks.Scalar, new List<uint>(), description)
        { }

        /// <summary>
        /// Accepts any value rank but still supplies an empty dimension list, so an array rank
        /// created here carries no dimension lengths.
        /// </summary>
        public Argument(String name, NodeIdentifier dataType, Int32 valueRank, String description) 
        : 
            this(name, dataType, valueRank, new List<uint>(), description)
        { }

        public Argument(
            String name, 
            NodeIdentifier dataType, 
            Int32 valueRank, 
            IList<uint> arrayDimentions,
            String description)
        {
            Name = name;
            DataType = dataType;
            ValueRank = valueRank;
            // The list is stored by reference, so later changes to the caller's list show through
            // ArrayDimensions.
            ArrayDimensions = arrayDimentions;
            // A string is assigned to a LocalizedText property here, which depends on a conversion
            // from string that LocalizedText must provide for this to compile.
            Description = description;
        }
        #endregion

        #region Public Properties
        public String Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public NodeIdentifier DataType
        {
            get
            {
                return m_dataType;
            }
            set
            {
                m_dataType = value;
            }
        }

        public Int32 ValueRank
        {
            get
            {
                return m_valueRank;
            }
            set
            {
                m_valueRank = value;
            }
        }

        public IList<UInt32> ArrayDimensions
        {
            get
            {
                return m_arrayDimensions;
            }
            set
            {
                m_arrayDimensions = value;
            }
        }

        public LocalizedText Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }
        #endregion

        #region Private Fields
        [DataMember(Name = "Name", Order = 0)]
        private String m_name;

        [DataMember(Name = "DataType", Order = 1)]
        private NodeIdentifier m_dataType;

        [DataMember(Name = "ValueRank", Order = 2)]
        private Int32 m_valueRank;

        [DataMember(Name = "ArrayDimensions", Order = 3)]
        private IList<uint> m_arrayDimensions;

        [DataMember(Name = "Description", Order = 4)]
        private LocalizedText m_description;
        #endregion
    }
}
