using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The common fields every event carries.
    /// </summary>
    public interface IBaseEvent
    {
        byte[] EventId { get; }

        NodeIdentifier EventType { get; }

        NodeIdentifier SourceNode { get; }

        string SourceName { get; }

        DateTime Time { get; }

        DateTime ReceiveTime { get; }

        /// <summary>
        /// Settable, so a reported event without a message can be given one.
        /// </summary>
        LocalizedText Message { get; set; }

        ushort Severity { get; }
    }
}
