namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A node that can resolve children from an identifier; GetChild returns null when nothing is
    /// found.
    /// </summary>
    public interface IHierarchicalNode : INode
    {
        /// <summary>
        /// Retrieves a child node.
        /// </summary>
        /// <param name="nodeId">The identifier.</param>
        /// <returns>Returns the requested node or null if not found.</returns>
        INode GetChild(NodeIdentifier nodeId);
    }
}
