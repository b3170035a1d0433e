/*
 * Property ids 3 and 4 naming the event's source instance.
 */
namespace Melvonor.Epm.Common.EpmPropertyIds
{
    public static class EpmFilteredCustomTypeEvent
    {
        public const int SourceInstanceId = 3; // NodeId
        public const int SourceInstance = 4; // ExpandedNodeId
    }
}
