using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Defines a property in a dynamic object.
    /// </summary>
    public class DynamicProperty
    {
        public DynamicProperty(QualifiedName name, UInt16 propertyId)
        {
            Name = name;
            PropertyId = propertyId;
        }

        public QualifiedName Name { get; private set; }
        public UInt16 PropertyId { get; private set; }
    }
}
