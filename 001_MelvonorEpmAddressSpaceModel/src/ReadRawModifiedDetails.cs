using System;

namespace Melvonor.Epm
{
    /// <summary>
    /// Asks a history read for the raw values of a period, or for a number of them from a start time.
    /// </summary>
    public class ReadRawModifiedDetails : HistoryReadDetails
    {
        private int m_numValuesPerNode;
        private bool m_returnBounds;

        /// <param name="startTime">Start of the read.</param>
        /// <param name="numValuesPerNode">How many values to read for each node.</param>
        /// <param name="returnBounds">Whether the bounding values are returned.</param>
        public ReadRawModifiedDetails(DateTime startTime, int numValuesPerNode, bool returnBounds)
            : this(startTime, DateTime.MinValue, numValuesPerNode, returnBounds)
        {
        }

        /// <param name="startTime">Start of the period.</param>
        /// <param name="endTime">End of the period.</param>
        /// <param name="numValuesPerNode">How many values to read for each node, 0 for all.</param>
        /// <param name="returnBounds">Whether the bounding values are returned.</param>
        public ReadRawModifiedDetails(DateTime startTime, DateTime endTime, int numValuesPerNode, bool returnBounds)
            : base(startTime, endTime)
        {
            m_numValuesPerNode = numValuesPerNode;
            m_returnBounds = returnBounds;
        }

        /// <summary>
        /// How many values to read for each node.
        /// </summary>
        public int NumValuesPerNode { get { return m_numValuesPerNode; } }

        /// <summary>
        /// Whether the bounding values are returned.
        /// </summary>
        public bool ReturnBounds { get { return m_returnBounds; } }
    }
}
