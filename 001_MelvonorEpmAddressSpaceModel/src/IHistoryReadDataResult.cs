using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The values a history read returns.
    /// </summary>
    public interface IHistoryReadDataResult
    {
        /// <summary>
        /// The values read, in time order.
        /// </summary>
        IList<DataValue> DataValues { get; }
    }
}
