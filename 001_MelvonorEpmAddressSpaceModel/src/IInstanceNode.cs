/*
 * A disposable hierarchical node paired with its type node and backing object.
 */
using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IInstanceNode : IHierarchicalNode, IDisposable
    {
        ITypeNode TypeNode { get; }

        object Object { get; }
    }
}
