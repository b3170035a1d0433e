/*
 * Base data for every event. Serialization covers only the private fields, in the stated member
 * order. The protected constructors give each new event a random 16-byte id and stamp Time and
 * ReceiveTime with UTC now. EventType and SourceName are not set here and stay null until a caller
 * assigns them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "BaseEvent")]
    public abstract class BaseEvent : IBaseEvent
    {
        [DataMember(Name = "EventId", Order = 0)]
        private byte[] m_eventId;

        [DataMember(Name = "EventType", Order = 1)]
        private NodeIdentifier m_eventType;

        [DataMember(Name = "SourceNode", Order = 2)]
        private NodeIdentifier m_sourceNode;

        [DataMember(Name = "SourceName", Order = 3)]
        private string m_sourceName;

        [DataMember(Name = "Time", Order = 4)]
        private DateTime m_time;

        [DataMember(Name = "ReceiveTime", Order = 5)]
        private DateTime m_receiveTime;

        [DataMember(Name = "Message", Order = 6)]
        private LocalizedText m_message;

        [DataMember(Name = "Severity", Order = 7)]
        private ushort m_severity;

        /// <summary>
        /// Events built without a message get LocalizedText.Null rather than a null reference.
        /// </summary>
        protected BaseEvent(NodeIdentifier sourceNode, ushort severity)
            : this(sourceNode,severity, LocalizedText.Null)
        {
        }

        protected BaseEvent(NodeIdentifier sourceNode, ushort severity, LocalizedText message)
        {
            // A fresh GUID per instance makes ids distinct between events;
            // AcknowledgeableConditionEvent compares callers' ids against this value.
            EventId = Guid.NewGuid().ToByteArray();
            SourceNode = sourceNode;
            Severity = severity;
            Message = message;
            // Time and ReceiveTime come from two separate reads of the clock, so they can differ
            // by a tick or so.
            Time = DateTime.UtcNow;
            ReceiveTime = DateTime.UtcNow;
        }

        /// <summary>
        /// The getter returns the stored array itself, so changing its bytes changes the id that
        /// later comparisons use.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] EventId
        {
            get
            {
                return m_eventId;
            }

            set
            {
                m_eventId = value;
            }
        }

        public NodeIdentifier EventType
        {
            get
            {
                return m_eventType;
            }

            set
            {
                m_eventType = value;
            }
        }

        public NodeIdentifier SourceNode
        {
            get
            {
                return m_sourceNode;
            }

            set
            {
                m_sourceNode = value;
            }
        }

        public string SourceName
        {
            get
            {
                return m_sourceName;
            }

            set
            {
                m_sourceName = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return m_time;
            }

            set
            {
                m_time = value;
            }
        }

        public DateTime ReceiveTime
        {
            get
            {
                return m_receiveTime;
            }

            set
            {
                m_receiveTime = value;
            }
        }

        public LocalizedText Message
        {
            get
            {
                return m_message;
            }

            set
            {
                m_message = value;
            }
        }

        public ushort Severity
        {
            get
            {
                return m_severity;
            }

            set
            {
                m_severity = value;
            }
        }
    }
}
