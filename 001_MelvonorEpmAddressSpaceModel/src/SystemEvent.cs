/*
 * Base for events whose message is given as a plain string and turned into LocalizedText through
 * its explicit conversion.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public abstract class SystemEvent : BaseEvent, ISystemEvent
    {
        protected SystemEvent( NodeIdentifier sourceNode, ushort severity, string message )
            : base(sourceNode, severity, (LocalizedText)message)
        {
        }
    }
}
