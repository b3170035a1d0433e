namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Auxiliary enum, wrapping the error codes returned by the nodes being added or removed from
    /// the Address Space.<para/>
    /// This enumerator has been created to wrap the UA.NodeErrors into a single enumerator.
    /// </summary>
    public enum EpmNodesError
    {
        /// <summary>
        /// The Node was created or deleted successfully.
        /// </summary>
        None,

        /// <summary>
        /// The parent NodeId is invalid.
        /// </summary>
        ParentNodeIdInvalid,

        /// <summary>
        /// The ReferenceTypeId is invalid.
        /// </summary>
        ReferenceTypeIdInvalid,

        /// <summary>
        /// The ReferenceTypeId is does not allow references.
        /// </summary>
        ReferenceNotAllowed,

        /// <summary>
        /// The Node Id is invalid.
        /// </summary>
        NodeIdInvalid,

        /// <summary>
        /// The Node Id is rejected.
        /// </summary>
        NodeIdRejected,

        /// <summary>
        /// The NodeId is a duplicate.
        /// </summary>
        NodeIdExists,

        /// <summary>
        /// The NodeId is invalid.
        /// </summary>
        NodeIdUnknown,

        /// <summary>
        /// The NodeClass is invalid.
        /// </summary>
        NodeClassInvalid,

        /// <summary>
        /// The BrowseName is invalid.
        /// </summary>
        BrowseNameInvalid,

        /// <summary>
        /// The BrowseName is a duplicate.
        /// </summary>
        BrowseNameDuplicated,

        /// <summary>
        /// The node definition was rejected because the node attributes were invalid.
        /// </summary>
        NodeAttributesInvalid,

        /// <summary>
        /// The parent prevents nodes from being deleted due to it not having 
        /// the DeleteNode bit on AllowableOperations.
        /// </summary>
        NoDeleteRights,

        /// <summary>
        /// The TypeDefinition is invalid.
        /// </summary>
        TypeDefinitionInvalid,

        /// <summary>
        /// User Access Denied.
        /// </summary>
        UserAccessDenied,

        /// <summary>
        /// An unknown error.
        /// </summary>
        Unknown
    }
}
