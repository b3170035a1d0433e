/*
 * Builds a type node in a given registry from an input of generic type.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface ITypeNodeBuilder<TInput>
    {
        ITypeNode Build(INodeRegistry registry, TInput input);
    }
}
