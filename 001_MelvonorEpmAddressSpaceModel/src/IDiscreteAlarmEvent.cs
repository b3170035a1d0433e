namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// An alarm condition on a discrete input.
    /// </summary>
    public interface IDiscreteAlarmEvent : IAlarmConditionEvent
    {
    }
}
