using System;

namespace Melvonor.Epm
{
    /// <summary>
    /// Base of the details that tell a history read which values to return.
    /// </summary>
    public abstract class HistoryReadDetails
    {
        private DateTime m_startTime;
        private DateTime m_endTime;

        protected HistoryReadDetails(DateTime startTime, DateTime endTime)
        {
            m_startTime = startTime;
            m_endTime = endTime;
        }

        /// <summary>
        /// Start of the period to read.
        /// </summary>
        public DateTime StartTime { get { return m_startTime; } }

        /// <summary>
        /// End of the period to read.
        /// </summary>
        public DateTime EndTime { get { return m_endTime; } }
    }
}
