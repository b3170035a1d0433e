/*
 * A discrete alarm event that also exposes a NormalState node identifier.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface IOffNormalAlarmEvent : IDiscreteAlarmEvent
    {
        NodeIdentifier NormalState { get; }
    }
}
