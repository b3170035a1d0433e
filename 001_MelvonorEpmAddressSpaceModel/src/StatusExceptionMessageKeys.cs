/*
 * Holds lookup keys for status exception message texts; each value is its field's status name
 * after the StatusExceptionMessage prefix.
 */
namespace Melvonor.Epm.AddressSpaceModel
{
    public static class StatusExceptionMessageKeys
    {
        public static readonly string BadAttributeIdInvalidMessage = "StatusExceptionMessage.BadAttributeIdInvalid";
        public static readonly string BadDuplicateReferenceNotAllowedMessage = "StatusExceptionMessage.BadDuplicateReferenceNotAllowed";
        public static readonly string BadHistoryOperationUnsupportedMessage = "StatusExceptionMessage.BadHistoryOperationUnsupported";
    }
}
