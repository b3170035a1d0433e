/*
 * Enumerates the errors a collector can report, from browsing and subscription failures to
 * storage, database query, E3, MQTT and OPC UA problems.
 */
namespace Melvonor.Epm.Common
{
    public enum CollectorError
    {
        /// <summary>
        /// Undefined is implicitly 0, the value of a default CollectorError; each later member is
        /// one more than the one before it, so inserting a member renumbers all that follow.
        /// </summary>
        Undefined,
        RequestNotSupported,
        OpcDaBrowseException,
        CollectorDllNotFound,
        CollectorNotReady,
        InvalidArgument,
        SubscriptionAddTagsError,
        SubscriptionRemoveTagsError,
        SubscriptionEnableError,
        SubscriptionDisableError,
        BrowseContinuationHandleNotValid,
        NoAvailableSpaceForLung,
        LungFileIsFull,
        ConnectToDatabaseFail,
        QueryFail,
        QueryContinuationHandleInvalid,
        InvalidConnectionString,
        QueryExecutionFailed,
        EmptyQueryString,
        QueryFieldTypeNotSupported,
        InvalidFilter,
        SubscriptionSetPublishingIntervalError,
        NoE3ServerConfigured,
        NoE3LicensesAvailable,
        E3AccessError,
        MqttCertificateError,
        OpcUaConnectionError,
        OpcUaDiscoveryError,
    }
}
