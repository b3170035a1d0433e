/*
 * Describes a node through OPC UA style attributes, most held as nullable types so an attribute
 * can stay unset for a node class it does not apply to. IsNew, IsDeleted, IsDirty and TempNodeId
 * carry local edit state next to those attributes.
 */
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Common
{
    public interface IEpmNode
    {
        /// <summary>
        /// AccessLevel and UserAccessLevel are bytes, holding an OPC UA access-level bit mask.
        /// </summary>
        byte? AccessLevel { get; set; }

        int? ArrayDimensions { get; set; }

        string BrowseName { get; set; }

        bool? ContainsNoLoops { get; set; }

        EpmNodeId? DataType { get; set; }

        string Description { get; set; }

        string DisplayName { get; set; }

        byte? EventNotifier { get; set; }

        bool? Executable { get; set; }

        bool? Historizing { get; set; }

        string InverseName { get; set; }

        bool? IsAbstract { get; set; }

        double? MinimumSamplingInterval { get; set; }

        NodeClass NodeClass { get; set; }

        EpmNodeId? NodeId { get; set; }

        bool? Symmetric { get; set; }

        byte? UserAccessLevel { get; set; }

        bool? UserExecutable { get; set; }

        int? UserWriteMask { get; set; }

        DataValue Value { get; set; }

        int? ValueRank { get; set; }

        int? WriteMask { get; set; }

        /// <summary>
        /// Unlike most attributes here, NodeAttributesMask is not nullable, so it always has a
        /// value.
        /// </summary>
        NodeAttributesMask NodeAttributesMask { get; set; }

        bool IsDeleted { get; set; }

        bool IsNew { get; set; }

        int? TempNodeId { get; set; }

        bool IsDirty { get; set; }
    }
}
