/*
 * Combines the alarm, acknowledgeable condition, condition and base event contracts, and adds
 * four-level limit data: HighHigh, High, Low and LowLow.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public interface ILimitAlarmEvent : IAlarmConditionEvent, IAcknowledgeableConditionEvent, IConditionEvent,
        IBaseEvent
    {
        double HighHighLimit { get; }
        double HighLimit { get; }
        double LowLimit { get; }
        double LowLowLimit { get; }

        /// <summary>
        /// A second set of limit values, one per level, is kept apart from the limits above.
        /// </summary>
        double BaseHighHighLimit { get; }
        double BaseHighLimit { get; }
        double BaseLowLimit { get; }
        double BaseLowLowLimit { get; }

        /// <summary>
        /// Each level carries its own severity as an unsigned 16-bit value.
        /// </summary>
        ushort SeverityHighHighLimit { get; }
        ushort SeverityHighLimit { get; }
        ushort SeverityLowLimit { get; }
        ushort SeverityLowLowLimit { get; }

        /// <summary>
        /// Deadbands are doubles, one for each limit level.
        /// </summary>
        double HighHighDeadband { get; }
        double HighDeadband { get; }
        double LowDeadband { get; }
        double LowLowDeadband { get; }
    }
}
