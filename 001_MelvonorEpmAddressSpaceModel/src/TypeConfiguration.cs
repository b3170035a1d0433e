namespace Melvonor.Epm.AddressSpaceModel
{
    using System.Collections.Generic;

    /// <summary>
    /// The configuration for a Type.
    /// </summary>
    public class TypeConfiguration
    {
        /// <summary>
        /// The lists are created once and exposed directly through IList, so callers add members in
        /// place and never replace a list.
        /// </summary>
        private readonly List<PropertyConfiguration> m_properties = new List<PropertyConfiguration>();
        private readonly List<MethodConfiguration> m_methods = new List<MethodConfiguration>();
        private readonly List<ComponentConfiguration> m_components = new List<ComponentConfiguration>();
        private readonly List<EventConfiguration> m_events = new List<EventConfiguration>();

        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="nodeClass">The node class of the Type.</param>
        /// <param name="name">The browse name of the Type.</param>
        public TypeConfiguration(NodeClass nodeClass, QualifiedName name) : this(nodeClass, name, NodeIdentifier.Null) { }

        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="nodeClass">The node class of the Type.</param>
        /// <param name="name">The browse name of the Type.</param>
        /// <param name="nodeId">The node identifier of the type.</param>
        public TypeConfiguration(NodeClass nodeClass, QualifiedName name, NodeIdentifier nodeId)
        {
            // Unlike the member records, the browse name is not checked for null here.
            NodeClass = nodeClass;
            Name = name;
            NodeId = nodeId;
        }

        /// <summary>
        /// Gets the node class of the Type.
        /// </summary>
        public NodeClass NodeClass { get; }

        /// <summary>
        /// Gets the node identifier of the Type.
        /// </summary>
        public NodeIdentifier NodeId { get; }

        /// <summary>
        /// Gets the browse name of the Type.
        /// </summary>
        public QualifiedName Name { get; }

        /// <summary>
        /// Gets the base type of the type being described.
        /// </summary>
        public NodeIdentifier BaseType { get; set; }

        /// <summary>
        /// Determines whether the type being described is an abstract type.
        /// </summary>
        public bool IsAbstract { get; set; }

        /// <summary>
        /// Gets the properties defined for the Type.
        /// </summary>
        public IList<PropertyConfiguration> Properties
        {
            // Returns the live list, so changes made by the caller are seen by every later reader
            // of this configuration.
            get { return m_properties; }
        }

        /// <summary>
        /// Gets the methods defined for the Type.
        /// </summary>
        public IList<MethodConfiguration> Methods
        {
            get { return this.m_methods; }
        }

        /// <summary>
        /// Gets the components defined for the Type.
        /// </summary>
        public IList<ComponentConfiguration> Components
        {
            get { return this.m_components; }
        }

        /// <summary>
        /// Gets the events defined for the Type.
        /// </summary>
        public IList<EventConfiguration> Events
        {
            get { return this.m_events; }
        }
    }
}
