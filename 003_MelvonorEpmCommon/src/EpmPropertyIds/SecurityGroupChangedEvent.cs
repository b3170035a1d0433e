/*
 * Integer property identifiers for a security group change event, numbered 1 through 4.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class SecurityGroupChangedEvent
    {
        public const int NodeId = 1;

        public const int MemberId = 2;

        public const int MemberType = 3;

        public const int OperationType = 4;
    }
}
