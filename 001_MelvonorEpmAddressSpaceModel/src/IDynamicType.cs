using System;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Defines the behaviour of a node used to determine the behaviour of a server side object.
    /// </summary>
    public interface IDynamicType : IDynamicBase
    {
        /// <summary>
        /// The identifier of the base data type.
        /// </summary>
        NodeIdentifier BaseTypeIdentifier { get; }

        /// <summary>
        /// Registers a callback to notify objects when properties are added and removed from the type.
        /// </summary>
        void SetChangeNotificationCallback(Action callback);
    }
}
