namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Tells the client that it must refresh its conditions.
    /// </summary>
    public interface IRefreshRequiredEvent : ISystemEvent
    {
    }
}
