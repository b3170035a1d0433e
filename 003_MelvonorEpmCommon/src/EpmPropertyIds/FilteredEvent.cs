namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Here Severity is 23 and Sources is 22, so the ids do not follow declaration order.
    /// </summary>
    public static class FilteredEvent
    {
        /// The ContentFilter for the monitored events. Resembles http://www.w3.org/TR/xpath20/.
        public const int EventFilter = 21; // string

        /// The severity of this event origin. Influences how the patterns in the event message are interpreted.
        public const int Severity = 23; // EventSeverity(uint)

        /// List of event sources for which the event will be triggered.
        public const int Sources = 22; //ExpandedNodeId[]

        /// Flag determining whether the event will be triggered even when no value is
        /// retrieved by the EventFilter
        public const int AlwaysTrigger = 24; //bool
    }
}
