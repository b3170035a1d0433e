/*
 * Integer property identifiers for a security user change event, numbered 1 and 2.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class SecurityUserChangedEvent
    {
        public const int NodeId = 1;

        public const int OperationType = 2;
    }
}
