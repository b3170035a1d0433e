/*
 * Resolves a NodeIdentifier to an INode handle through a single method.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface INodeGetNodeHandle
    {
        INode GetNodeHandle(NodeIdentifier nodeIdentifier);
    }
}
