namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Interface implementated for nodes that use a MutableType to define their descendants.
    /// </summary>
    public interface IHasDynamicType
    {
        /// <summary>
        /// The MutableType object used to define the behavour of the descendants.
        /// </summary>
        IDynamicType DynamicType { get; }
    }
}
