namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Marks the end of a condition refresh.
    /// </summary>
    public interface IRefreshEndEvent : ISystemEvent
    {
    }
}
