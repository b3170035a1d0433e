/*
 * Integer identifiers for alarm condition settings: activate and deactivate filters, on and off
 * delays, severity.
 */
namespace Melvonor.Epm.Common
{
    public static class AlarmConditionEventConfigurationProperties
    {
        public const int ActivateFilter = 473;
        public const int DeactivateFilter = 474;
        public const int OnDelay = 475;
        public const int OffDelay = 476;
        public const int Severity = 477; // UInt16        
    }
}
