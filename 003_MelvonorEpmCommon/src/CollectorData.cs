/*
 * Holds one collector's configuration (name, type name, enable flags, primary and secondary
 * machine ids, time handling, XML configuration, storage and publishing interval) as an ordered
 * data contract. Integer ids listed by Members let the static Get and Set read and write eleven of
 * the properties generically. CollectorId and Deleted have no id and are reached only through
 * their properties. CopyFrom is the one routine that copies every field, and Clone is built on it.
 * Equals compares field values, while GetHashCode uses only CollectorId.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    #region CollectorData
    [DataContract]
    public class CollectorData : ICloneable
    {
        #region Fields
        public const int NameMemberName = 1;
        public const int DescriptionMemberName = 2;
        public const int CollectorTypeMemberName = 3;
        public const int EnabledMemberName = 4;
        public const int PrimaryMachineIdMemberName = 5;
        public const int SecondaryMachineIdMemberName = 6;
        public const int UseMachineTimeMemberName = 7;
        public const int XmlConfigMemberName = 8;
        public const int EnabledStorageMemberName = 9;
        public const int PublishingIntervalMemberName = 10;
        public const int IsSourceUtcMemberName = 11;
        
        /// <summary>
        /// Order fixes the sequence of elements in the serialized form. A new member takes the next
        /// Order value.
        /// </summary>
        [DataMember(Order = 0)]
        private Nullable<EpmNodeId> m_collectorId;
        [DataMember(Order = 1)]
        private string m_name = string.Empty;         
        [DataMember(Order = 2)]
        private string m_description;
        [DataMember(Order = 3)]
        private string m_collectorType;
        [DataMember(Order = 4)]
        private bool m_enabled;
        [DataMember(Order = 5)]
        private EpmNodeId m_primaryMachineId;
        [DataMember(Order = 6)]
        private EpmNodeId m_secondaryMachineId;
        [DataMember(Order = 7)]
        private bool m_useMachineTime;
        [DataMember(Order = 8)]
        private string m_xmlConfiguration;
        [DataMember(Order = 9)]
        private bool m_enableStorage;
        [DataMember(Order = 10)]
        private int m_publishingInterval;
        [DataMember(Order = 11)]
        private bool m_deleted;
        /// <summary>
        /// IsRequired = false lets data without this element still deserialize, leaving the flag
        /// false.
        /// </summary>
        [DataMember(Order = 12, IsRequired = false)]
        private bool m_isSourceUtc;

        /// <summary>
        /// Lists ids 1 through 11 with no gaps. CollectorId and Deleted have no id and never appear
        /// here.
        /// </summary>
        private static readonly int[] s_members = new int[] {
            NameMemberName,
            DescriptionMemberName,
            CollectorTypeMemberName, 
            EnabledMemberName,
            PrimaryMachineIdMemberName,
            SecondaryMachineIdMemberName,
            UseMachineTimeMemberName,
            XmlConfigMemberName,
            EnabledStorageMemberName,
            PublishingIntervalMemberName,
            IsSourceUtcMemberName
        };
        #endregion
        #region Constructors
        public CollectorData()
        {
        }
        public CollectorData(EpmNodeId identity)
        {
            m_collectorId = identity;
        }
        /// <summary>
        /// Stores name as given; null is not rejected.
        /// </summary>
        public CollectorData(EpmNodeId identity, string name)
        {
            m_collectorId = identity;
            m_name = name;
        }
        #endregion       
        #region Static Members
        public static Collection<int> Members
        {
            get
            {
                return new Collection<int>(s_members);
            }
        }
        #endregion
        #region Public properties
        public Nullable<EpmNodeId> CollectorId
        {
            get { return m_collectorId; }
            set { m_collectorId = value; }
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
        public string CollectorType
        {
            get { return m_collectorType; }
            set { m_collectorType = value; }
        }
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }
        public EpmNodeId PrimaryMachineId
        {
            get { return m_primaryMachineId; }
            set { m_primaryMachineId = value; }
        }
        public EpmNodeId SecondaryMachineId
        {
            get { return m_secondaryMachineId; }
            set { m_secondaryMachineId = value; }
        }
        public bool UseMachineTime
        {
            get { return m_useMachineTime; }
            set { m_useMachineTime = value; }
        }
        public bool IsSourceUtc
        {
            get { return m_isSourceUtc; }
            set { m_isSourceUtc = value; }
        }
        public string XmlConfiguration
        {
            get { return m_xmlConfiguration; }
            set { m_xmlConfiguration = value; }
        }
        public bool EnableStorage
        {
            get { return m_enableStorage; }
            set { m_enableStorage = value; }
        }
        public int PublishingInterval
        {
            get { return m_publishingInterval; }
            set { m_publishingInterval = value; }
        }
        public bool Deleted
        {
            get { return m_deleted; }
            set { m_deleted = value; }
        }
        
        /// <summary>
        /// Maps an id to its boxed property value. Machine ids come back as their Identifier rather
        /// than as EpmNodeId; Set rebuilds them with new EpmNodeId from an int. Null data throws
        /// ArgumentNullException, and an unknown id throws ArgumentException.
        /// </summary>
        public static object Get(CollectorData data, int propertyId)
        {
            if (data == null) throw new ArgumentNullException("data");
            switch (propertyId)
            {
                case NameMemberName: return data.Name;
                case DescriptionMemberName: return data.Description;
                case CollectorTypeMemberName: return data.CollectorType;
                case EnabledMemberName: return data.Enabled;
                case PrimaryMachineIdMemberName: return data.PrimaryMachineId.Identifier;
                case SecondaryMachineIdMemberName: return data.SecondaryMachineId.Identifier;
                case UseMachineTimeMemberName: return data.UseMachineTime;
                case XmlConfigMemberName: return data.XmlConfiguration;
                case EnabledStorageMemberName: return data.EnableStorage;
                case PublishingIntervalMemberName: return data.PublishingInterval;
                case IsSourceUtcMemberName: return data.IsSourceUtc;
                default: throw new ArgumentException("Invalid member identification");
            }
        }
        /// <summary>
        /// Writes value into the property selected by id. String properties are cast directly, so a
        /// non-string value throws InvalidCastException and null stays null. Booleans and numbers
        /// go through Convert with invariant culture, so null becomes false or 0 and the string
        /// "True" becomes true. For a machine id, the string "42" becomes new EpmNodeId(42).
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public static void Set (CollectorData data, int propertyId, object value)
        {
            if (data == null) throw new ArgumentNullException("data");
            switch (propertyId)
            {
                case NameMemberName: data.Name = (string)value; break;
                case DescriptionMemberName: data.Description = (string)value; break;
                case CollectorTypeMemberName: data.CollectorType = (string)value; break;
                case EnabledMemberName: data.Enabled = Convert.ToBoolean(value, CultureInfo.InvariantCulture); break;
                case PrimaryMachineIdMemberName: data.PrimaryMachineId = new EpmNodeId(Convert.ToInt32(value, CultureInfo.InvariantCulture)); break;
                case SecondaryMachineIdMemberName: data.SecondaryMachineId = new EpmNodeId(Convert.ToInt32(value, CultureInfo.InvariantCulture)); break;
                case UseMachineTimeMemberName: data.UseMachineTime = Convert.ToBoolean(value, CultureInfo.InvariantCulture); break;
                case XmlConfigMemberName: data.XmlConfiguration = (string)value; break;
                case EnabledStorageMemberName: data.EnableStorage = Convert.ToBoolean(value, CultureInfo.InvariantCulture); break;
                case PublishingIntervalMemberName: data.PublishingInterval = Convert.ToInt32(value, CultureInfo.InvariantCulture); break;
                case IsSourceUtcMemberName: data.IsSourceUtc = Convert.ToBoolean(value, CultureInfo.InvariantCulture); break;
                default: throw new ArgumentException("Invalid member identification");
            }
        }
        /// <summary>
        /// Copies all thirteen fields, including CollectorId and Deleted, which the id-based Get
        /// and Set skip. Each step is a plain assignment, so the order does not matter. Null data
        /// throws ArgumentNullException.
        /// </summary>
        public void CopyFrom(CollectorData data)
        {
            if (data == null) throw new ArgumentNullException("data");

            CollectorId = data.CollectorId;
            Name = data.Name;
            CollectorType = data.CollectorType;
            Description = data.Description;
            Enabled = data.Enabled;
            PrimaryMachineId = data.PrimaryMachineId;
            SecondaryMachineId = data.SecondaryMachineId;
            UseMachineTime = data.UseMachineTime;
            XmlConfiguration = data.XmlConfiguration;
            EnableStorage = data.EnableStorage;
            PublishingInterval = data.PublishingInterval;
            IsSourceUtc = data.IsSourceUtc;
            Deleted = data.Deleted;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Compares every field except XmlConfiguration, so two collectors that differ only in
        /// XmlConfiguration are equal. A non-CollectorData obj, including null, falls to reference
        /// equality and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            CollectorData data = obj as CollectorData;
            if (data != null)
            {
                return (CollectorId == data.CollectorId && Name == data.Name && Description == data.Description 
                    && CollectorType == data.CollectorType && Enabled == data.Enabled
                    && PrimaryMachineId == data.PrimaryMachineId && SecondaryMachineId == data.SecondaryMachineId
                    && UseMachineTime == data.UseMachineTime && EnableStorage == data.EnableStorage 
                    && PublishingInterval == data.PublishingInterval && IsSourceUtc == data.IsSourceUtc
                    && Deleted == data.Deleted);
            }
            return base.Equals (obj);
        }

        /// <summary>
        /// Hashes only CollectorId, which Equals also compares, so equal instances hash alike.
        /// Instances without an id all hash to 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (CollectorId == null)
            {
                return 0;
            }

            return CollectorId.Value.GetHashCode();
        }

        /// <summary>
        /// Delegates to CopyFrom, so a field added to CopyFrom is cloned as well. Returns object
        /// for ICloneable, so callers cast the result.
        /// </summary>
        public object Clone()
        {
            var result = new CollectorData();
            result.CopyFrom(this);
            return result;
        }
        #endregion
    }
    #endregion    
}
