/*
 * Holds the standard reference type identifiers as static read-only NodeIdentifier fields. Each
 * field is built once, when the class is first used, from a numeric identifier and namespace index
 * 0, and every read of a field returns that same instance.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The standard reference type identifiers, in namespace 0.
    /// </summary>
    public static class ReferenceTypeIds
    {
        /// <summary>
        /// The u suffix makes each identifier a uint literal, and the cast makes the namespace
        /// index a ushort, so every field is built from the same argument types.
        /// </summary>
        public static readonly NodeIdentifier References = new NodeIdentifier(31u, (ushort)0);
        public static readonly NodeIdentifier NonHierarchicalReferences = new NodeIdentifier(32u, (ushort)0);
        public static readonly NodeIdentifier HierarchicalReferences = new NodeIdentifier(33u, (ushort)0);
        public static readonly NodeIdentifier HasChild = new NodeIdentifier(34u, (ushort)0);
        public static readonly NodeIdentifier Organizes = new NodeIdentifier(35u, (ushort)0);
        public static readonly NodeIdentifier HasEventSource = new NodeIdentifier(36u, (ushort)0);
        public static readonly NodeIdentifier HasModellingRule = new NodeIdentifier(37u, (ushort)0);
        public static readonly NodeIdentifier HasEncoding = new NodeIdentifier(38u, (ushort)0);
        public static readonly NodeIdentifier HasDescription = new NodeIdentifier(39u, (ushort)0);
        public static readonly NodeIdentifier HasTypeDefinition = new NodeIdentifier(40u, (ushort)0);
        public static readonly NodeIdentifier GeneratesEvent = new NodeIdentifier(41u, (ushort)0);
        /// <summary>
        /// The numbering jumps from 41 to 44 here, so the identifiers are not consecutive and a new
        /// entry cannot be derived by counting from its neighbour.
        /// </summary>
        public static readonly NodeIdentifier Aggregates = new NodeIdentifier(44u, (ushort)0);
        public static readonly NodeIdentifier HasSubtype = new NodeIdentifier(45u, (ushort)0);
        public static readonly NodeIdentifier HasProperty = new NodeIdentifier(46u, (ushort)0);
        public static readonly NodeIdentifier HasComponent = new NodeIdentifier(47u, (ushort)0);
        public static readonly NodeIdentifier HasNotifier = new NodeIdentifier(48u, (ushort)0);
        public static readonly NodeIdentifier HasOrderedComponent = new NodeIdentifier(49u, (ushort)0);
        /// <summary>
        /// This identifier lies well outside the 31 to 49 run of the others.
        /// </summary>
        public static readonly NodeIdentifier AlwaysGeneratesEvent = new NodeIdentifier(3065u, (ushort)0);
    }
}
