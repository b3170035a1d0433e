/*
 * Kinds of node identifier, matching the four OPC UA NodeId identifier types.
 */
namespace Melvonor.Epm.Common
{
    public enum IdType
    {
        Numeric = 0,

        String = 1,

        Guid = 2,

        Opaque = 3
    }
}
