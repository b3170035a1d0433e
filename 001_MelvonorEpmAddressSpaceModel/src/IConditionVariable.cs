using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A condition variable, with the source timestamp of its latest value.
    /// </summary>
    public interface IConditionVariable<T> : IVariable<T>
    {
        DateTime SourceTimestamp { get; }
    }
}
