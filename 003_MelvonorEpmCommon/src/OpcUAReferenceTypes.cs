/*
 * Numeric ids of four standard OPC UA hierarchical and type-definition reference types.
 */
namespace Melvonor.Epm.Common
{
    public static class OpcUAReferenceTypes
    {
        #region Reference Types

        public const int Organizes = 35;

        public const int HasTypeDefinition = 40;

        public const int HasProperty = 46;

        public const int HasComponent = 47;

        #endregion
    }
}
