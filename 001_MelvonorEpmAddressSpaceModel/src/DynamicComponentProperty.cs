namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Defines a property in a dynamic object.
    /// </summary>
    public class DynamicComponentProperty
    {
        public DynamicComponentProperty(QualifiedName name, NodeIdentifier nodeIdentity)
        {
            Name = name;
            PropertyIdentifier = nodeIdentity;
        }

        public QualifiedName Name { get; private set; }
        public NodeIdentifier PropertyIdentifier { get; private set; }
    }
}
