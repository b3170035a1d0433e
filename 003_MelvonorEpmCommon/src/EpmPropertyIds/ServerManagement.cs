/*
 * Integer property identifiers for server management; numbering starts at 3, and no constant here
 * uses 1 or 2.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class ServerManagement
    {
        public const int CachePeriod = 3;

        public const int IsDatabaseOnline = 4;

        public const int Version = 5;

        public const int IsSchedulerAvailable = 6;
    }
}
