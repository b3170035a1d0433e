/*
 * Holds string keys passed to LocalizationService.Get to look up display texts. The condition
 * classes use the acknowledge, confirm and enable keys as the two labels of their two-state
 * variables.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public static class LocalizationKey
    {
        /// <summary>
        /// The condition state keys share the "Condition." prefix.
        /// </summary>
        public static readonly string Acknowledged = "Condition.Acknowledged";
        public static readonly string Unacknowledged = "Condition.Unacknowledged";
        public static readonly string Confirmed = "Condition.Confirmed";
        public static readonly string Unconfirmed = "Condition.Unconfirmed";
        public static readonly string Disabled = "Condition.Disabled";
        public static readonly string Enabled = "Condition.Enabled";
        /// <summary>
        /// From here on the keys have no prefix and match their field names.
        /// </summary>
        public static readonly string EngUnits = "EngUnits";
        public static readonly string HH = "HH";
        public static readonly string HighHigh = "HighHigh";
        public static readonly string H = "H";
        public static readonly string High = "High";
        public static readonly string L = "L";
        public static readonly string Low = "Low";
        public static readonly string LL = "LL";
        public static readonly string LowLow = "LowLow";
        public static readonly string Severity = "Severity";
        public static readonly string Value = "Value";
    }
}
