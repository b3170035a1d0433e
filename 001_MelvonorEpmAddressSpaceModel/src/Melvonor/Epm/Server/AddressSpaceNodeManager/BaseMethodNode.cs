/*
 * A method node whose public Call passes the target node and input arguments straight to the
 * abstract OnCall. Each derived method therefore supplies the actual behaviour and result.
 */
using System;
using System.Collections.Concurrent;
using Melvonor.Epm.AddressSpaceModel;

namespace Melvonor.Epm.Server.AddressSpaceNodeManager
{
    public abstract class BaseMethodNode : BaseHierarchicalNode, IMethodNode
    {
        public BaseMethodNode(INodeRegistry registry, NodeIdentifier methodNodeId) : base(registry, methodNodeId) { }

        public CallResult Call(INode node, Object[] inputArguments)
        {
            return OnCall(node, inputArguments);
        }

        protected abstract CallResult OnCall(INode node, Object[] inputArguments);
    }
}
