/*
 * Event data naming a newly registered reference type and its base reference type, both set
 * through properties after construction.
 */
using System;


namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Event argument
    /// </summary>
    public class ReferenceTypeRegisteredEventArgs : EventArgs
    {
        public NodeIdentifier ReferenceTypeId { get; set; }

        public NodeIdentifier BaseReferenceTypeId { get; set; }

        public ReferenceTypeRegisteredEventArgs()
        {
        }
    }
}
