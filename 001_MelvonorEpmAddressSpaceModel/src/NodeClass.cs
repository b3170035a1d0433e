namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The class of a node, one bit each, as browse masks combine them.
    /// </summary>
    public enum NodeClass
    {
        Object = 1,
        Variable = 2,
        Method = 4,
        ObjectType = 8,
        VariableType = 16,
        ReferenceType = 32,
        DataType = 64,
        View = 128
    }
}
