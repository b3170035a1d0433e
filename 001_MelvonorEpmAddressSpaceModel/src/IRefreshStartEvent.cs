namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Marks the start of a condition refresh.
    /// </summary>
    public interface IRefreshStartEvent : ISystemEvent
    {
    }
}
