using System;

namespace Melvonor.Epm
{
    /// <summary>
    /// Asks a history read for one aggregate value per processing interval.
    /// </summary>
    public class ReadProcessedDetails : HistoryReadDetails
    {
        private double m_processingInterval;
        private AggregateType m_aggregateType;

        /// <param name="startTime">Start of the period.</param>
        /// <param name="endTime">End of the period.</param>
        /// <param name="processingInterval">Length of each interval, in milliseconds.</param>
        /// <param name="aggregateType">The aggregate to compute.</param>
        public ReadProcessedDetails(DateTime startTime, DateTime endTime, double processingInterval, AggregateType aggregateType)
            : base(startTime, endTime)
        {
            m_processingInterval = processingInterval;
            m_aggregateType = aggregateType;
        }

        /// <summary>
        /// Length of each interval, in milliseconds.
        /// </summary>
        public double ProcessingInterval { get { return m_processingInterval; } }

        /// <summary>
        /// The aggregate to compute.
        /// </summary>
        public AggregateType AggregateType { get { return m_aggregateType; } }
    }
}
