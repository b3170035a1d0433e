using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Defines the behaviour of a server side object backed by a dynamic type.
    /// </summary>
    public interface IDynamicObject : IDynamicBase
    {
        /// <summary>
        /// The type identifier assigned to the object.
        /// </summary>
        NodeIdentifier TypeIdentifier { get; }

        /// <summary>
        /// Returns the forward references from the object.
        /// </summary>
        IEnumerable<Reference> OnBrowseForward(
                NodeIdentifier referenceTypeId,
                bool includeSubtypes);

        /// <summary>
        /// Returns the inverse references from the object.
        /// </summary>
        IEnumerable<Reference> OnBrowseInverse(
                NodeIdentifier referenceTypeId,
                bool includeSubtypes);
    }
}
