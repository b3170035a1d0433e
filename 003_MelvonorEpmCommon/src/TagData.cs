/*
 * Holds a tag's editable settings as plain data for transfer. Every private field carries
 * DataMember, so the data contract is built from the fields and not from the properties. The
 * properties only read and write those fields. TagCollectorData is created with the record and has
 * only a getter, so callers change the collector settings on that one object.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The editable record of a tag. TagCollectorData is created with the record and is never null.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TagData
    {
        /// <summary>
        /// Contract member names come from these field names, so renaming a field changes the
        /// serialized form the other side expects.
        /// </summary>
        [DataMember]
        private EpmNodeId? m_tagId;
        [DataMember]
        private EpmNodeId? m_collectorId;
        [DataMember]
        private EpmNodeId? m_euId;
        [DataMember]
        private EpmNodeId? m_storageSetId;
        [DataMember]
        private string m_name;
        [DataMember]
        private string m_description;
        [DataMember]
        private TagType m_tagType;
        [DataMember]
        private RangeClampingType m_rangeClamping;
        [DataMember]
        private double m_rangeHigh;
        [DataMember]
        private double m_rangeLow;
        [DataMember]
        private bool m_scaleEnable;
        [DataMember]
        private bool m_isRecording;
        [DataMember]
        private bool m_isCompressing;
        [DataMember]
        private bool m_discrete;
        [DataMember]
        private bool m_deleted;
        /// <summary>
        /// Has no public setter, so callers cannot swap the instance and can only edit its
        /// contents.
        /// </summary>
        [DataMember]
        private TagCollectorData m_tagCollectorData = new TagCollectorData();

        /// <summary>
        /// Nullable, so a record can exist without a tag id; the id properties take null as given.
        /// </summary>
        public EpmNodeId? TagId
        {
            get { return m_tagId; }
            set { m_tagId = value; }
        }

        public EpmNodeId? CollectorId
        {
            get { return m_collectorId; }
            set { m_collectorId = value; }
        }

        public EpmNodeId? EUId
        {
            get { return m_euId; }
            set { m_euId = value; }
        }

        public EpmNodeId? StorageSetId
        {
            get { return m_storageSetId; }
            set { m_storageSetId = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public TagType TagType
        {
            get { return m_tagType; }
            set { m_tagType = value; }
        }

        public RangeClampingType RangeClamping
        {
            get { return m_rangeClamping; }
            set { m_rangeClamping = value; }
        }

        /// <summary>
        /// Stored as given: nothing here keeps RangeLow below RangeHigh or applies RangeClamping to
        /// them.
        /// </summary>
        public double RangeHigh
        {
            get { return m_rangeHigh; }
            set { m_rangeHigh = value; }
        }

        public double RangeLow
        {
            get { return m_rangeLow; }
            set { m_rangeLow = value; }
        }

        public bool ScaleEnable
        {
            get { return m_scaleEnable; }
            set { m_scaleEnable = value; }
        }

        public bool IsRecording
        {
            get { return m_isRecording; }
            set { m_isRecording = value; }
        }

        public bool IsCompressing
        {
            get { return m_isCompressing; }
            set { m_isCompressing = value; }
        }

        public bool Discrete
        {
            get { return m_discrete; }
            set { m_discrete = value; }
        }

        public bool Deleted
        {
            get { return m_deleted; }
            set { m_deleted = value; }
        }

        public TagCollectorData TagCollectorData
        {
            get { return m_tagCollectorData; }
        }
    }
}
