/*
 * Lists numeric server result codes. Two non-error codes, EpmNone at 0 and EpmSuccessTrue at 1,
 * come before a block of errors numbered downward from -1 to -92. Every value is written out
 * explicitly, so a member's position in the list does not set its number. Casting an int that is
 * not listed still yields an EpmEngineError, but one that matches no name.
 */
namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Lists proprietary server error codes, these codes exist in order to keep retro-compatibility
    /// with DDEServer/Epm, since these specific codes exist beyond the arbitrary type wrapper.
    /// </summary>
    public enum EpmEngineError
    {
        /// <summary>
        /// These are the only non-negative codes, so any result below zero is an error.
        /// </summary>
        EpmNone = 0,
        EpmSuccessTrue = 1,
        EpmErrorGroupAlreadyExists = -1,
        EpmErrorGroupNotFound = -2,
        EpmErrorUserAlreadyExists = -3,
        EpmErrorUserNotFound = -4,
        EpmErrorLogOnFailed = -5,
        EpmErrorTooManySessions = -6,
        EpmErrorUserAlreadyLogged = -7,
        EpmErrorBadSessionHandle = -8,
        EpmErrorAccessDenied = -9,
        EpmErrorPermissionNotFound = -10,
        EpmErrorInvalidArgument = -11,
        EpmErrorSqlException = -12,
        EpmErrorInvalidPassword = -13,
        EpmErrorGroupRecursion = -14,
        EpmErrorPermissionAlreadyExists = -15,
        /// <summary>
        /// Shares -15 with EpmErrorPermissionAlreadyExists. The two compare equal, so code cannot
        /// tell them apart, and converting -15 to text may yield either name.
        /// </summary>
        EpmErrorGroupPermissionAlreadyExists = -15,
        EpmErrorGroupPermissionNotFound = -16,
        /// <summary>
        /// Numbering resumes at -16, so the shared value leaves no gap; the enum has 95 names but
        /// only 94 distinct values.
        /// </summary>
        EpmErrorNotChild = -17,
        EpmErrorCannotDeleteGroup = -18,
        EpmErrorMachineNotFound = -19,
        EpmErrorMachineAlreadyExists = -20,
        EpmErrorCollectorTypeAlreadyExists = -21,
        EpmErrorCollectorAlreadyExists = -22,
        EpmErrorCollectorNotFound = -23,
        EpmErrorInvalidEpmFieldType = -24,
        EpmErrorStorageSetAlreadyExists = -25,
        EpmErrorCannotDeleteUser = -26,
        EpmErrorTagAlreadyExists = -27,
        EpmErrorCollectorTypeNotFound = -28,
        EpmErrorStorageSetNotFound = -29,
        EpmErrorEUNotFound = -30,
        EpmErrorAccessGroupNotFound = -31,
        EpmErrorAccessGroupAlreadyExists = -32,
        EpmErrorInvalidMessageId = -33,
        EpmErrorInvalidMessage = -34,
        EpmErrorTagRecordNotFound = -35,
        EpmErrorTooManyCollectors = -36,
        EpmErrorResourceAlreadyExists = -37,
        EpmErrorResourceObjectAlreadyExists = -38,
        EpmErrorInvalidResourceName = -39,
        EpmErrorResourceObjectNotExists = -40,
        EpmErrorInvalidResourceObjectName = -41,
        EpmErrorTagNotFound = -42,
        EpmErrorCookieNotFound = -43,
        EpmErrorSqlServerBusy = -44,
        EpmErrorArchiveConfigDoesNotExist = -45,
        EpmErrorInvalidNumberOfActiveArchives = -46,
        EpmErrorEventAlreadyExists = -47,
        EpmErrorInvalidArchiveDirectory = -48,
        EpmErrorArchiveDoesNotExist = -49,
        EpmErrorIdentifierNotFound = -50,
        EpmErrorEpmNodeIdNotFound = -51,
        EpmErrorResourceSizeExceeded = -52,
        EpmErrorCollectorAlreadyStarted = -53,
        EpmErrorInvalidQueryValueTimestamp = -54,
        EpmErrorDataTagNotFound = -55,
        /// <summary>
        /// EpmErrorUnknownError is an ordinary member at -56, in the middle of the range, not the
        /// lowest code.
        /// </summary>
        EpmErrorUnknownError = -56,
        EpmErrorQueryTimeoutExpired = -57,
        EpmErrorUserNotInDomainFormat = -58,
        EpmErrorTagDeleted = -59,
        EpmErrorDataTagAlreadyExists = -60,
        EpmErrorReferenceAlreadyExists = -61,
        EpmErrorReferenceNotFound = -62,
        EpmErrorBackupConfigDoesNotExist = -63,
        EpmErrorInvalidBackupPath = -64,
        EpmErrorMaximumArchivesIndex = -65,
        EpmErrorAddNodesError = -66,
        EpmErrorDeleteNodesError = -67,
        EpmErrorBrowseNodesError = -68,
        EpmErrorWriteNodeAttributeError = -69,
        EpmErrorServerConfigurationDoesNotExist = -70,
        EpmErrorCannotModifyUser = -71,
        EpmErrorCannotRemoveAdminUserFromAdminGroup = -72,
        EpmErrorAttachedPropertyAlreadyExists = -73,
        EpmErrorAttachedPropertyNameAlreadyExists = -74,
        EpmErrorAttachedPropertyDoesNotExist = -75,
        EpmErrorSqlTimeoutExpired = -76,
        EpmErrorCannotModifyDomainAccount = -77,
        EpmErrorCannotModifyEpmToDomainAccount = -78,
        EpmErrorEUAlreadyExists = -79,
        EpmErrorRequestTimeout = -80,
        EpmErrorReferenceChildNameAlreadyExists = -81,
        EpmErrorNoAvailableSpaceOnDisk = -82,
        EpmErrorTagCacheExceeded = -83,
        EpmErrorInvalidNodePath = -84,
        EpmErrorCannotSetArchiveMaxSize = -85,
        EpmErrorArchiveMaxSizeTooSmall = -86,
        EpmErrorArchiveMaxSizeTooBig = -87,
        EpmErrorInvalidIntegrationUserOperation = -88,
        EpmErrorInvalidSetPermissionToSAUser = -89,
        EpmErrorInvalidSetPermissionToAdminGroup = -90,
        EpmErrorBadSessionClosed = -91,
        /// <summary>
        /// EpmErrorEventCacheExceeded holds the lowest value, -92; every other error lies between
        /// -1 and -91.
        /// </summary>
        EpmErrorEventCacheExceeded = -92
    }
}
