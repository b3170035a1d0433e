/*
 * Property ids 1 and 2 for event payload field names and values.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class EpmFilteredEvent
    {
        public const int PayloadFields = 1; // LocalizedText[]
        public const int PayloadValues = 2; // Variant[]
    }
}
