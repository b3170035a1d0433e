using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Data contract for event information stored in DB.
    /// </summary>
    [DataContract]
    public class EventDataDB
    {

		#region GlobalObjects

        /// <summary>
        /// DataMember sits on the fields rather than the properties, so the serialized element
        /// names are the field names. Renaming a field changes the contract.
        /// </summary>
        [DataMember]
        private Guid m_eventId;
        
        /// <summary>
        /// EventId is assigned by event broker.
        /// </summary>
        public Guid EventId
        {
            get { return m_eventId; }
            set { m_eventId = value; }
        }
        
        [DataMember]
        private EpmNodeId m_eventTypeId;
        /// <summary>
        /// The Event's variable dynamic type.
        /// </summary>
        public EpmNodeId EventTypeId
        {
            get { return m_eventTypeId; }
            set { m_eventTypeId = value; }
        } 
        
        [DataMember]
        private EpmNodeId m_sourceNode;
        /// <summary>
        /// The node which originated this event.
        /// </summary>
        public EpmNodeId SourceNode
        {
            get { return m_sourceNode; }
            set { m_sourceNode = value; }
        }

        [DataMember]
        private string m_sourceName;
        /// <summary>
        /// The name of the source..
        /// </summary>
        public string SourceName
        {
            get { return m_sourceName; }
            set { m_sourceName = value; }
        }
	
        [DataMember]
        private DateTime m_time;
        /// <summary>
        /// Time when event occured. 
        /// </summary>
        public DateTime Time
        {
            get { return m_time; }
            set { m_time = value; }
        }

        [DataMember]
        private DateTime m_receivedTime;
        /// <summary>
        /// Time when server received event.
        /// </summary>
        public DateTime ReceivedTime
        {
            get { return m_receivedTime; }
            set { m_receivedTime = value; }
        }

        [DataMember]
        private int m_timeZone;
        /// <summary>
        /// Number of seconds of difference from UTC Time
        /// </summary>
        /// <remarks>
        /// Positive for timezones to the east of UTC (e.g. for Japan is 32400)
        /// Negative for timezones to the west of UTC (e.g. for Brazil is -10800)
        /// Same as in <code>DateTimeOffset</code>
        /// </remarks>
        public int TimeZone
        {
            // The value is in seconds, not hours: 32400 is 9 h and -10800 is -3 h.
            // TimeSpan.FromSeconds(TimeZone) gives the matching DateTimeOffset offset.
            get { return m_timeZone; }
            set { m_timeZone = value; }
        }

        [DataMember]
        private bool m_daylightSavingTime;
        /// <summary>
        /// Event occured during DST.
        /// </summary>
        public bool DaylightSavingTime
        {
            get { return m_daylightSavingTime; }
            set { m_daylightSavingTime = value; }
        }

        [DataMember]
        private int m_severity;
        
        /// <summary>
        /// Represents the urgency of a condition to be handled
        /// </summary>
        /// <remarks>
        /// A value of 1 indicates the lowest urgency, while a value of 1000 indicates the highest urgency
        /// </remarks>
        public int Severity
        {
            // The 1 to 1000 range is not checked here, so any int is stored.
            get { return m_severity; }
            set { m_severity = value; }
        }

        [DataMember]
        private string m_message;

        /// <summary>
        /// Human readable explanation of the Event.
        /// </summary>
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        [DataMember]
        private string m_extendedInfoXml;

        /// <summary>
        /// Serialized ExtendedInfo.
        /// </summary>
        public string ExtendedInfoXml
        {
            get { return m_extendedInfoXml; }
            set { m_extendedInfoXml = value; }
        }

        [DataMember]
        private bool m_hasAuditData;

        /// <summary>
        /// Flags if event instance type is subset of <code>EpmAuditDataChangeEvent</code>.
        /// </summary>
        public bool HasAuditData
        {
            get { return m_hasAuditData; }
            set { m_hasAuditData = value; }
        }
        
        /// <summary>
        /// The property is read-only, and the DataMember on this field lets the serializer fill it
        /// directly.
        /// </summary>
        [DataMember]
        private AuditData m_auditData;
        /// <summary>
        /// Collection of AuditMessages.
        /// </summary>
        public AuditData AuditData
        {
            get { return m_auditData; }
        }
		#endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of <code>EventDataDB</code>.
        /// </summary>
        public EventDataDB()
        {
            // This runs only for new instances. DataContractSerializer does not call constructors,
            // so after deserialization AuditData holds whatever the payload had, and is null if it
            // was absent.
            m_auditData = new AuditData();
        }
        #endregion

    }

    #region Extensions
    /// <summary>
    /// Utility classes to simplify string formats.
    /// </summary>
    public static class StringFormatExtensions
    {
        /// <summary>
        /// Returns a string formatted as &lt;major&gt;.&lt;minor&gt;.&lt;build&gt;
        /// For example, from version 4.0.1.0 the string would be
        /// 4.00.001
        /// </summary>
        /// <param name="version">A version.</param>
        /// <returns>EPM formatted string.</returns>
        public static string ToEpmFormatString(this Version version)
        {
            // Minor is padded to 2 digits and Build to 3, and neither is truncated: 4.12.1234.0
            // gives 4.12.1234. Revision is dropped. A Version built from major.minor only has
            // Build -1, which gives 4.00.-001. InvariantCulture keeps the output the same in every
            // culture.
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1:00}.{2:000}",
                version.Major, version.Minor, version.Build);
        }
    }
    #endregion Extensions
}
