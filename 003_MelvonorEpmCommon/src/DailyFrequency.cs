/*
 * Holds a daily schedule: an occurrence type, a single time, a repeat unit and count, and a start
 * and end time. The three times are stored as integers in HHMMSS form. The TimeSpan properties
 * convert on every read and write through the two static helpers, while the DB properties expose
 * the raw integers. The occurrence type, unit and count setters reject invalid values; the DB
 * setters and Clone write the fields with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract()]
    public class DailyFrequency : ICloneable
    {
        #region Fields

        [DataMember()]
        private DailyOccurrenceType m_occurrenceType = DailyOccurrenceType.Once;
        [DataMember()]
        private int m_time;
        [DataMember()]
        private DailyFrequencyUnit m_frequencyUnit = DailyFrequencyUnit.Hour;
        [DataMember()]
        private int m_frequencyCount = 1;
        [DataMember()]
        private int m_startTime;
        /// <summary>
        /// In HHMMSS form 235959 is 23:59:59, so a new instance has a start of 00:00:00 and an end
        /// of 23:59:59.
        /// </summary>
        [DataMember()]
        private int m_endTime = 235959;
        #endregion

        #region Public

        public DailyOccurrenceType OccurrenceType
        {
            get
            {
                return m_occurrenceType;
            }
            set
            {
                // None is refused, so the field always holds a concrete type; the default is Once.
                if (value == DailyOccurrenceType.None)
                {
                    throw new ArgumentException("Invalid Value");
                }
                m_occurrenceType = value;
            }
        }

        public TimeSpan Time
        {
            get
            {
                return SqlTimeToTimeSpan(m_time);
            }
            set
            {
                // Encoded by TimeSpanToSqlTime, so 14:30:05 is stored as 143005.
                m_time = TimeSpanToSqlTime(value);
            }
        }

        public DailyFrequencyUnit FrequencyUnit
        {
            get
            {
                return m_frequencyUnit;
            }
            set
            {
                if (value == DailyFrequencyUnit.None)
                {
                    throw new ArgumentException("Invalid Value!");
                }
                m_frequencyUnit = value;
            }
        }

        public int FrequencyCount
        {
            get
            {
                return m_frequencyCount;
            }
            set
            {
                // The allowed range is 1 to 24 inclusive; 0, negatives and anything from 25 up
                // throw ArgumentException.
                if (value <= 0 || value > 24)
                {
                    throw new ArgumentException("Invalid Value!");
                }
                m_frequencyCount = value;
            }
        }

        public TimeSpan StartTime
        {
            get
            {
                return SqlTimeToTimeSpan(m_startTime);
            }
            set
            {
                m_startTime = TimeSpanToSqlTime(value);
            }
        }

        public TimeSpan EndTime
        {
            get
            {
                return SqlTimeToTimeSpan(m_endTime);
            }
            set
            {
                m_endTime = TimeSpanToSqlTime(value);
            }
        }

        /// <summary>
        /// Returns the raw HHMMSS integer as stored. The setter has no range check, and the
        /// TimeSpan properties decode whatever is written here.
        /// </summary>
        public int DBTime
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
        public int DBEndTime
        {
            get
            {
                return m_endTime;
            }
            set
            {
                m_endTime = value;
            }
        }
        public int DBStartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            // Copies the fields directly, so it skips the setters' checks and conversions.
            return new DailyFrequency() { m_endTime = m_endTime, m_frequencyCount = m_frequencyCount, m_frequencyUnit = m_frequencyUnit, m_occurrenceType = m_occurrenceType, m_startTime = m_startTime, m_time = m_time };
        }

        #endregion

        #endregion

        #region Static methods

        /// <summary>
        /// Splits the decimal digits. For 143005 the hour is 143005 / 10000 = 14, the minute is
        /// (143005 - 140000) / 100 = 30 and the second is 5. The TimeSpan constructor normalizes
        /// out-of-range parts, so 127500 gives 13:15:00.
        /// </summary>
        private static TimeSpan SqlTimeToTimeSpan(int time)
        {
            // Zero returns an empty TimeSpan (midnight) without doing the arithmetic.
            if (time == 0)
            {
                return new TimeSpan();
            }

            int hour = time / 10000;
            int minute = (time - hour * 10000) / 100;
            int second = time - hour * 10000 - minute * 100;
            return new TimeSpan(hour, minute, second);
        }

        private static int TimeSpanToSqlTime(TimeSpan timeSpan)
        {
            // Uses only the Hours, Minutes and Seconds components, so days and milliseconds are
            // dropped: 1 day 2 hours is stored as 20000.
            return (timeSpan.Hours * 10000) + (timeSpan.Minutes * 100) + (timeSpan.Seconds);
        }

        #endregion

    }
}
