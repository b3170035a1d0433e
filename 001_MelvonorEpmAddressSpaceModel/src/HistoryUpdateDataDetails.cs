using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Describes a history update: the values to write.
    /// </summary>
    public class HistoryUpdateDataDetails
    {
        public HistoryUpdateDataDetails(IList<DataValue> updateValues)
        {
            UpdateValues = updateValues;
        }

        /// <summary>
        /// The values to write to the history.
        /// </summary>
        public IList<DataValue> UpdateValues { get; }
    }
}
