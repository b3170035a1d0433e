namespace Melvonor.Epm.AddressSpaceModel
{
    using System;

    /// <summary>
    /// The configuration for a parameter.
    /// </summary>
    public class ParameterConfiguration
    {
        /// <summary>
        /// Initializes the configuration.
        /// </summary>
        /// <param name="name">The parameter name.</param>
        /// <param name="type">The parameter system type.</param>
        public ParameterConfiguration(string name, Type type)
        {
            // Both name and type are checked, so neither property is ever null after construction.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Type = type ?? throw new ArgumentNullException(nameof(type));
        }

        /// <summary>
        /// Gets the parameter name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the parameter system type.
        /// </summary>
        public Type Type { get; }

        /// <summary>
        /// Determines if the parameter is optional.
        /// </summary>
        public bool IsOptional { get; set; }
    }
}
