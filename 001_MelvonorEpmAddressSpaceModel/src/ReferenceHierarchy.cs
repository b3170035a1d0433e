/*
 * Answers whether one reference type is a subtype of another, using a fixed single-parent table. A
 * private constructor builds the table once, and the Instance singleton shares it. The table maps
 * each reference type to its direct parent, and IsDerivedFrom climbs that chain from the type
 * being checked until it meets the base or runs out of parents. Every chain in the table ends at
 * References, which has no entry of its own, so each walk stops.
 */
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    public class ReferenceHierarchy
    {
        private ReferenceHierarchy()
        {
            // Each child type may appear only once, because Dictionary.Add throws on a duplicate
            // key. The constructor runs from the static initializer, so such a throw would make
            // the whole type fail to load.
            m_references.Add(ReferenceTypeIds.HasOrderedComponent, ReferenceTypeIds.HasComponent);
            m_references.Add(ReferenceTypeIds.HasComponent, ReferenceTypeIds.Aggregates);
            m_references.Add(ReferenceTypeIds.HasProperty, ReferenceTypeIds.Aggregates);
            m_references.Add(ReferenceTypeIds.Aggregates, ReferenceTypeIds.HasChild);
            m_references.Add(ReferenceTypeIds.HasNotifier, ReferenceTypeIds.HasEventSource);
            m_references.Add(ReferenceTypeIds.HasSubtype, ReferenceTypeIds.HasChild);
            m_references.Add(ReferenceTypeIds.HasEventSource, ReferenceTypeIds.HierarchicalReferences);
            m_references.Add(ReferenceTypeIds.HasChild, ReferenceTypeIds.HierarchicalReferences);
            m_references.Add(ReferenceTypeIds.Organizes, ReferenceTypeIds.HierarchicalReferences);
            m_references.Add(ReferenceTypeIds.HierarchicalReferences, ReferenceTypeIds.References);
            m_references.Add(ReferenceTypeIds.HasTypeDefinition, ReferenceTypeIds.NonHierarchicalReferences);
            m_references.Add(ReferenceTypeIds.HasDescription, ReferenceTypeIds.NonHierarchicalReferences);
            m_references.Add(ReferenceTypeIds.AlwaysGeneratesEvent, ReferenceTypeIds.GeneratesEvent);
            m_references.Add(ReferenceTypeIds.HasModellingRule, ReferenceTypeIds.NonHierarchicalReferences);
            m_references.Add(ReferenceTypeIds.HasEncoding, ReferenceTypeIds.NonHierarchicalReferences);
            m_references.Add(ReferenceTypeIds.GeneratesEvent, ReferenceTypeIds.NonHierarchicalReferences);
            m_references.Add(ReferenceTypeIds.NonHierarchicalReferences, ReferenceTypeIds.References);
        }

        public static ReferenceHierarchy Instance
        {
            get { return s_referenceHierarchy; }
        }

        /// <summary>
        /// Example: HasOrderedComponent checked against Aggregates steps to HasComponent, then to
        /// Aggregates, and returns true. HasTypeDefinition checked against HierarchicalReferences
        /// climbs to NonHierarchicalReferences and then References, finds no further parent and
        /// returns false.
        /// </summary>
        public bool IsDerivedFrom(NodeIdentifier referenceToCheck, NodeIdentifier baseReference)
        {
            if (referenceToCheck == baseReference)
            {
                return true;
            }

            // Any type, even one absent from the table, counts as derived from References.
            if (baseReference == ReferenceTypeIds.References)
            {
                return true;
            }

            NodeIdentifier parent;

            // A type with no table entry ends the loop at once, so an unknown type derives only
            // from itself and References.
            while (m_references.TryGetValue(referenceToCheck, out parent))
            {
                if (parent == baseReference)
                {
                    return true;
                }

                referenceToCheck = parent;
            }

            return false;
        }

        /// <summary>
        /// Created by the static initializer, so the table is filled once before first use.
        /// </summary>
        private static readonly ReferenceHierarchy s_referenceHierarchy = new ReferenceHierarchy();

        private readonly Dictionary<NodeIdentifier, NodeIdentifier> m_references = new Dictionary<NodeIdentifier, NodeIdentifier>();
    }
}
