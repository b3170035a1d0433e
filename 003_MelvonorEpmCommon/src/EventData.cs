/*
 * Represents one event as a source node id, an event type id, a source timestamp, and parallel
 * lists of field names and values, where Fields[i] names Values[i]. GetFieldValue looks a value up
 * by name. Clone copies the event through CopyFrom. ToString writes the three fixed parts under
 * the TIME, SOURCENODEID and EVENTTYPE labels, followed by every field.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Text;

namespace Melvonor.Epm.Common
{
	#region EventData
	[DataContract]
	public class EventData
	{
		public const string SourceTimestampFieldName = "TIME";
		public const string EventTypeFieldName = "EVENTTYPE";
		public const string SourceIdFieldName = "SOURCENODEID";
		private Collection<string> m_fields;
		private Collection<object> m_values;
		private DateTime m_sourceTimestamp;
		private EpmNodeId m_sourceId;
		private EpmNodeId m_eventTypeId;

		/// <summary>
		/// fields and values must have the same length, because lookup and ToString pair them by
		/// index.
		/// </summary>
		public EventData(EpmNodeId sourceId, EpmNodeId eventTypeId, DateTime timestamp, string[] fields, object[] values)
		{
			this.SourceId = sourceId;
			this.EventTypeId = eventTypeId;
			this.SourceTimestamp = timestamp;

			m_fields = new Collection<string>(fields);
			m_values = new Collection<object>(values);
		}		
		public EventData()
		{
			m_fields = new Collection<string>();
			m_values = new Collection<object>();
		}
		/// <summary>
		/// A linear search by exact ordinal name that returns the value of the first match. If no
		/// name matches, i stops at Fields.Count and the indexer throws
		/// ArgumentOutOfRangeException. For example, with three fields an unknown name reads
		/// Values[3].
		/// </summary>
		public object GetFieldValue(string fieldName)
		{
			int i;
			for (i = 0; i < m_fields.Count; i++)
			{
				if (m_fields[i] == fieldName)
					break;
			}
			return m_values[i];
		}
		/// <summary>
		/// Values is cleared but Fields is appended to. Calling this on an instance that already
		/// has fields leaves more names than values. Clone calls it only on a new, empty instance.
		/// </summary>
		internal void CopyFrom(EventData epmEvent)
		{
			m_sourceTimestamp = epmEvent.SourceTimestamp;
			m_eventTypeId = epmEvent.EventTypeId;
			m_sourceId = epmEvent.SourceId;

			m_values.Clear();
			
			foreach (object value in epmEvent.m_values)
			{
				m_values.Add(value);
			}
			foreach (string field in epmEvent.m_fields)
			{
				m_fields.Add(field);
			}
		}
		public EpmNodeId EventTypeId
		{
			get { return m_eventTypeId; }
			set { m_eventTypeId = value; }
		}
		public EpmNodeId SourceId
		{
			get { return m_sourceId; }
			set { m_sourceId = value; }
		}
		public DateTime SourceTimestamp
		{
			get { return m_sourceTimestamp; }
			set { m_sourceTimestamp = value; }
		}
		public Collection<string> Fields
		{
			get { return m_fields; }
		}
		public Collection<object> Values
		{
			get { return m_values; }
		}

		public EventData Clone()
		{
			var result = new EventData();
			result.CopyFrom(this);
			return result;
		}

		/// <summary>
		/// Every entry, including the last, ends with a comma. Null values print as (null).
		/// Values[i] is read for each i below Fields.Count, so a shorter Values list throws.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture, "{0} = {1},", SourceTimestampFieldName, SourceTimestamp);			
			sb.AppendFormat(CultureInfo.InvariantCulture, "{0} = {1},", SourceIdFieldName, SourceId);			
			sb.AppendFormat(CultureInfo.InvariantCulture, "{0} = {1},", EventTypeFieldName, EventTypeId);			
			for (int i = 0; i < Fields.Count; i++) {
				sb.AppendFormat(CultureInfo.InvariantCulture, "{0} = {1},", Fields[i], Values[i] != null ? Values[i] : "(null)");
			}
			return sb.ToString();
		}
	}
	#endregion
}
