namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A reference of a given type from a source node to a target node, forward or inverse.
    /// </summary>
    public class Reference
    {
        public Reference(NodeIdentifier sourceId, NodeIdentifier targetId, NodeIdentifier referenceTypeId, bool isInverse)
        {
            SourceId = sourceId;
            TargetId = targetId;
            ReferenceTypeId = referenceTypeId;
            IsInverse = isInverse;
        }

        /// <summary>
        /// The node the reference starts from.
        /// </summary>
        public NodeIdentifier SourceId { get; }

        /// <summary>
        /// The node the reference points to.
        /// </summary>
        public NodeIdentifier TargetId { get; }

        /// <summary>
        /// The reference type identifier.
        /// </summary>
        public NodeIdentifier ReferenceTypeId { get; }

        /// <summary>
        /// True when the reference is followed in the inverse direction.
        /// </summary>
        public bool IsInverse { get; }
    }
}
