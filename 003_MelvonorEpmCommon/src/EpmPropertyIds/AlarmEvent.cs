/*
 * Property ids 1 to 5 for alarm events, with each value's data type noted beside it.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class AlarmEvent
    {
        public const int ActivateFilter = 1; // NodeId
        public const int DeactivateFilter = 2; // NodeId
        public const int Severity = 3; // UInt16
        public const int OnDelay = 4; // Double
        public const int OffDelay = 5; // Double
    }
}
