/*
 * Fixed namespace indexes: 0 for OpcUa and 1 for the local server, which SerializableNodeSet
 * forces onto matching nodes.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public static class ReservedNamespaceIndexes
    {
        public static ushort OpcUa
        {
            get { return 0; }
        }

        public static ushort LocalServer
        {
            get { return 1; }
        }
    }
}
