/*
 * A disposable hierarchical node whose Call takes a target node and input arguments.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IMethodNode : IHierarchicalNode, IDisposable
    {
        CallResult Call(INode node, object[] inputArguments);
    }
}
