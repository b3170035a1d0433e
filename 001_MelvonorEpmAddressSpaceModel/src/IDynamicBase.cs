using System;
using System.Collections.Generic;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Defines the behaviour of a server side object backed by a dynamic type.
    /// </summary>
    public interface IDynamicBase
    {
        /// <summary>
        /// The identifier assigned to the object.
        /// </summary>
        NodeIdentifier NodeIdentifier { get; }

        /// <summary>
        /// The name assigned to the object.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns the property object that has the specified property number.
        /// </summary>
        INode GetPropertyNode(UInt16 propertyId);

        /// <summary>
        /// Enumerates the properties supported by dynamic object or components in the hierarchy.
        /// </summary>
        IEnumerable<DynamicProperty> EnumerateProperties();

        /// <summary>
        /// Enumerates the properties defined in the components.
        /// </summary>
        IEnumerable<DynamicProperty> EnumerateComponentProperties();

        /// <summary>
        /// Returns the browse name for specified property.
        /// </summary>
        QualifiedName GetPropertyBrowseName(UInt16 propertyId);

        /// <summary>
        /// Reads the value of a property.
        /// </summary>
        DataValue ReadProperty(UInt16 propertyId);

        /// <summary>
        /// Writes the value of a property.
        /// </summary>
        void WriteProperty(UInt16 propertyId, DataValue value);

        /// <summary>
        /// Writes the value of a property attribute.
        /// </summary>
        void WritePropertyAttribute(NodeAttribute attribute, UInt16 propertyId, DataValue value);

        /// <summary>
        /// Writes the value of an attribute for the object.
        /// </summary>
        void WriteAttribute(NodeAttribute attribute, DataValue value);

        /// <summary>
        /// Returns the data type of the specified property.
        /// </summary>
        DataValue GetPropertyDataType(UInt16 propertyId);

        /// <summary>
        /// Returns the definition of specified property.
        /// </summary>
        NodeIdentifier GetTypeDefinition(UInt16 propertyId);

        /// <summary>
        /// Returns the node class of the property.
        /// </summary>
        NodeClass GetPropertyNodeClass(UInt16 propertyId);

        /// <summary>
        /// Whether history read is supported.
        /// </summary>
        bool SupportsHistoryRead { get; }

        /// <summary>
        /// Whether history update is supported.
        /// </summary>
        bool SupportsHistoryUpdate { get; }

        /// <summary>
        /// Reads the history for the specified property.
        /// </summary>
        /// <returns>Returns null if the period requested would not return any history.</returns>
        IHistoryReadDataResult HistoryRead(UInt16 propertyId, ReadRawModifiedDetails details);

        /// <summary>
        /// Reads the processed history for the specified property.
        /// </summary>
        /// <returns>Returns null if the period requested would not return any history.</returns>
        IHistoryReadDataResult HistoryReadProcessed(UInt16 propertyId, ReadProcessedDetails details);

        /// <summary>
        /// Updates the history for the specified property.
        /// </summary>
        /// <returns>Returns whether the operation succeeded or failed.</returns>
        StatusResult HistoryUpdate(UInt16 propertyId, HistoryUpdateDataDetails details);
    }
}
