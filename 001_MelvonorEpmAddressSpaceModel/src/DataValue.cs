using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A value with its quality and its source and server timestamps.
    /// </summary>
    [DataContract(Name = "DataValue")]
    [KnownType(typeof(LocalizedText))]
    [KnownType(typeof(Status))]
    [KnownType(typeof(QualifiedName))]
    [KnownType(typeof(NodeIdentifier))]
    public class DataValue
    {
        [DataMember(Name = "Value", Order = 0)]
        private object m_value;
        [DataMember(Name = "Status", Order = 1)]
        private Status m_status;
        [DataMember(Name = "SourceTimestamp", Order = 2)]
        private DateTime m_sourceTimestamp;
        [DataMember(Name = "ServerTimestamp", Order = 3)]
        private DateTime m_serverTimestamp;

        /// <summary>
        /// A good value stamped with the current UTC time.
        /// </summary>
        public DataValue(object value)
        {
            m_value = value;
            m_status = Status.Good;
            m_sourceTimestamp = DateTime.UtcNow;
            m_serverTimestamp = m_sourceTimestamp;
        }

        public DataValue(object value, Status status, DateTime sourceTimestamp, DateTime serverTimestamp)
        {
            m_value = value;
            m_status = status;
            m_sourceTimestamp = sourceTimestamp;
            m_serverTimestamp = serverTimestamp;
        }

        public object Value { get { return m_value; } }

        public Status Status { get { return m_status; } }

        public DateTime SourceTimestamp { get { return m_sourceTimestamp; } }

        public DateTime ServerTimestamp { get { return m_serverTimestamp; } }

        /// <summary>
        /// True when both are null, or both have the same status, source timestamp and value.
        /// </summary>
        public static bool EqualsByQualityTimestampAndValue(DataValue first, DataValue second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }

            return first.m_status == second.m_status
                && first.m_sourceTimestamp == second.m_sourceTimestamp
                && Equals(first.m_value, second.m_value);
        }
    }
}
