/*
 * Integer property identifiers for a resource, numbered 1 through 4 in declaration order.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class Resource
    {
        public const int Name = 1;

        public const int Description = 2;

        public const int ResourceType = 3;

        public const int Content = 4;
    }
}
