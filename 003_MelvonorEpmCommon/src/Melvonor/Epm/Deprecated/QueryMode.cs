using System;
using System.Xml.Serialization;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Mode of a deprecated query, as earlier versions stored it with the XmlSerializer.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(CalculateMode))]
    [XmlInclude(typeof(TrendMode))]
    [XmlInclude(typeof(RawByPeriod))]
    public abstract class QueryMode
    {
        /// <summary>
        /// Converts to the Version1 dataset mode.
        /// </summary>
        public abstract Version1.DatasetModeDeprecated ToDatasetMode();
    }
}
