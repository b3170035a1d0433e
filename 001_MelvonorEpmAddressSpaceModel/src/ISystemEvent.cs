namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// An event raised by the server itself.
    /// </summary>
    public interface ISystemEvent : IBaseEvent
    {
    }
}
