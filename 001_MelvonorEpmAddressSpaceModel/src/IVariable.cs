namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A variable holding one DataValue, also readable and writable as a plain value.
    /// </summary>
    public interface IVariable<T>
    {
        DataValue DataValue { get; set; }

        T Value { get; set; }
    }
}
