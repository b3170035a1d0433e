namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A type node; children not found on it are looked up on its supertypes.
    /// </summary>
    public interface ITypeNode : IHierarchicalNode
    {
        /// <summary>
        /// The type this type derives from, or null for a root type.
        /// </summary>
        ITypeNode SuperType { get; }
    }
}
