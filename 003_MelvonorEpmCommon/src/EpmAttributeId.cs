namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines a subset of the OPC Attribute Ids within the EPM, used By queries and writes onto the Address Space.
    /// </summary>
    public enum EpmAttributeId
    {
        /// <summary>
        /// No attribute selected.
        /// </summary>
        None,

        /// <summary>
        /// The NodeId is a global unique identifier for a Node.
        /// </summary>
        NodeId,

        /// <summary>
        /// The NodeClass identifies that kind of the Node (e.g. ObjectType Node, VariableType).
        /// </summary>
        NodeClass,

        /// <summary>
        /// A non-localized browse name for the Node.
        /// </summary>
        BrowseName,

        /// <summary>
        /// A localizable name for display purpose.
        /// </summary>
        DisplayName,

        /// <summary>
        /// A localizable description of the Node.
        /// </summary>
        Description,

        /// <summary>
        /// An unsigned integer identifying the attributes that are writable for this Node.
        /// </summary>
        WriteMask,

        /// <summary>
        /// An unsigned integer identifying the attributes that are writable for this Node
        /// for the current user.
        /// </summary>
        UserWriteMask,

        /// <summary>
        /// A flag indicating that the referenced type is an abstract type for ReferenceType NodeClass.
        /// </summary>
        IsAbstract,

        /// <summary>
        /// A flag indicating that the ReferenceType is symmetric for ReferenceType NodeClass.
        /// </summary>
        Symmetric,

        /// <summary>
        /// The name of the inverse Reference for ReferenceType NodeClass.
        /// </summary>
        InverseName,

        /// <summary>
        /// A flag indicating that the ReferenceType has no cycles for ReferenceType NodeClass.
        /// </summary>
        ContainsNoLoops,

        /// <summary>
        /// Indicates to which Event subscriptions are supported for ObjectType and View
        /// NodeClasses.
        /// </summary>
        EventNotifier,

        /// <summary>
        /// The value of the Variable or VariableType.
        /// </summary>
        Value,

        /// <summary>
        /// The NodeId of the DataType of the Variable or VariableType.
        /// </summary>
        DataType,

        /// <summary>
        /// Specifies whether the Value attribute of the Variable is an array and how many
        /// dimensions it has for Variable and VariableType NodeClasses.
        /// </summary>
        ValueRank,

        /// <summary>
        /// Specifies the length of each dimension for a multi-dimensional array Variable.
        /// </summary>
        ArrayDimensions,

        /// <summary>
        /// Indicates whether the Variable Value is writable or whether its History is readable,
        /// or both, for Variable NodeClasses.
        /// </summary>
        AccessLevel,

        /// <summary>
        /// Indicates whether the Variable Value is writable or whether its History is readable,
        /// or both, for Variable NodeClasses for the current users.
        /// </summary>
        UserAccessLevel,

        /// <summary>
        /// The interval that the Server guarantees that it will sample the value.
        /// Is only supported for Variable NodeClasses.
        /// </summary>
        MinimumSamplingInterval,

        /// <summary>
        /// Specifies whether the history of the Variable is available.
        /// Is only supported for Variable NodeClasses.
        /// </summary>
        Historizing,

        /// <summary>
        /// Specifies whether the Method is Executable.
        /// Is only supported for Methods NodeClasses.
        /// </summary>
        Executable,

        /// <summary>
        /// Specifies whether the Method is Executable for the current user.
        /// Is only supported for Methods NodeClasses.
        /// </summary>
        UserExecutable
    }
}
