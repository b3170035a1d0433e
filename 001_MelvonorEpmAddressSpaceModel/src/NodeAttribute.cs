namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The attributes a node can be read for, numbered as EpmAttributeId numbers them.
    /// </summary>
    public enum NodeAttribute
    {
        NodeId = 1,
        NodeClass = 2,
        BrowseName = 3,
        DisplayName = 4,
        Description = 5,
        WriteMask = 6,
        UserWriteMask = 7,
        EventNotifier = 12,
        Value = 13,
        DataType = 14,
        ValueRank = 15,
        ArrayDimensions = 16,
        AccessLevel = 17,
        UserAccessLevel = 18,
        Historizing = 20,
        AccessLevelEx = 27
    }
}
