using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Similar to UaDataValue, but specialized for Epm (without access to
    /// private fields, with DataAccess service-friendly types, etc).
    /// </summary>
    public interface IEpmDataValue : ICloneable
    {
        /// <summary>
        /// Is true if this is the first data retrieved and it belongs to a specific time range,
        /// that is the immediate previous data &lt; startTimestamp &lt;= this data.
        /// </summary>
        bool First { get; }

        /// <summary>
        /// The data value for a specific node
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// The Source Timestamp for a specific node
        /// </summary>
        DateTime SourceTimestamp { get; set; }

        /// <summary>
        /// The Server Timestamp for a specific node
        /// </summary>
        DateTime ServerTimestamp { get; set; }

        /// <summary>
        /// The status of a given node mapped to an instance of Melvonor.Epm.Common.StatusCode enum
        /// </summary>
        StatusCode Quality { get; set; }
    }
}
