using System;

namespace Melvonor.Epm.Deprecated
{
    /// <summary>
    /// Deprecated mode reading the raw values of a period.
    /// </summary>
    [Serializable]
    public class RawByPeriod : QueryMode
    {
        public bool BoundValues { get; set; }

        public PeriodDeprecated Period { get; set; }

        public override Version1.DatasetModeDeprecated ToDatasetMode()
        {
            return new Version1.RawByPeriod
            {
                BoundValues = BoundValues,
                Period = Period.ToDatasetPeriod()
            };
        }
    }
}
