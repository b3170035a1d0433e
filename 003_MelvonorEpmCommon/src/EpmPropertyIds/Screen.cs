/*
 * Integer property identifiers for a screen: Name is 1 and Description is 2.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class Screen
    {
        public const int Name = 1;

        public const int Description = 2;
    }
}
