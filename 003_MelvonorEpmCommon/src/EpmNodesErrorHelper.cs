/*
 * Translates an engine error code into the smaller EpmNodesError set carried by node add and
 * delete results. The switch sorts codes into six outcomes: none, rejected node id, invalid
 * attributes, denied access, duplicated browse name and invalid browse name. Any code not listed
 * falls through to Unknown, so the method never throws.
 */
using Melvonor.Epm.Common;

namespace Melvonor.Epm.Common
{
    public static class EpmNodesErrorHelper
    {
        public static EpmNodesError ToEpmNodesError(EpmEngineError epmEngineError)
        {
            // A pure mapping with no state. Several engine codes share each result, so the
            // returned value cannot tell which engine code produced it.
            switch (epmEngineError)
            {
                // The plain none code and the success code both count as no error.
                case EpmEngineError.EpmNone:
                case EpmEngineError.EpmSuccessTrue:
                    return EpmNodesError.None;

                // Nodes errors...
                case EpmEngineError.EpmErrorEpmNodeIdNotFound:
                    // A missing node id is reported as a rejected id, not as an invalid browse
                    // name.
                    return EpmNodesError.NodeIdRejected;

                case EpmEngineError.EpmErrorWriteNodeAttributeError:
                    return EpmNodesError.NodeAttributesInvalid;

                // Add and delete nodes errors...
                case EpmEngineError.EpmErrorInvalidPassword:
                // A bad password, denied access and a bad session handle all map to
                // UserAccessDenied, so a caller cannot tell them apart from the result.
                case EpmEngineError.EpmErrorAccessDenied:
                case EpmEngineError.EpmErrorBadSessionHandle:
                    return EpmNodesError.UserAccessDenied;

                // Browse names errors...
                case EpmEngineError.EpmErrorReferenceChildNameAlreadyExists:
                // Every already-exists code, whatever kind of object it concerns, maps to
                // BrowseNameDuplicated, and EpmErrorTagDeleted, listed in the same group, does
                // too.
                case EpmEngineError.EpmErrorEUAlreadyExists:
                case EpmEngineError.EpmErrorAttachedPropertyNameAlreadyExists:
                case EpmEngineError.EpmErrorAttachedPropertyAlreadyExists:
                case EpmEngineError.EpmErrorReferenceAlreadyExists:
                case EpmEngineError.EpmErrorDataTagAlreadyExists:
                case EpmEngineError.EpmErrorTagDeleted:
                case EpmEngineError.EpmErrorEventAlreadyExists:
                case EpmEngineError.EpmErrorResourceObjectAlreadyExists:
                case EpmEngineError.EpmErrorResourceAlreadyExists:
                case EpmEngineError.EpmErrorAccessGroupAlreadyExists:
                case EpmEngineError.EpmErrorTagAlreadyExists:
                case EpmEngineError.EpmErrorStorageSetAlreadyExists:
                case EpmEngineError.EpmErrorCollectorAlreadyExists:
                case EpmEngineError.EpmErrorCollectorTypeAlreadyExists:
                case EpmEngineError.EpmErrorMachineAlreadyExists:
                case EpmEngineError.EpmErrorPermissionAlreadyExists:
                case EpmEngineError.EpmErrorUserAlreadyExists:
                case EpmEngineError.EpmErrorGroupAlreadyExists:
                    return EpmNodesError.BrowseNameDuplicated;

                // Not-found, does-not-exist and invalid path or name codes all map to
                // BrowseNameInvalid, apart from the node id case above, which maps to
                // NodeIdRejected.
                case EpmEngineError.EpmErrorInvalidNodePath:
                case EpmEngineError.EpmErrorAttachedPropertyDoesNotExist:
                case EpmEngineError.EpmErrorServerConfigurationDoesNotExist:
                case EpmEngineError.EpmErrorInvalidBackupPath:
                case EpmEngineError.EpmErrorBackupConfigDoesNotExist:
                case EpmEngineError.EpmErrorReferenceNotFound:
                case EpmEngineError.EpmErrorDataTagNotFound:
                case EpmEngineError.EpmErrorIdentifierNotFound:
                case EpmEngineError.EpmErrorArchiveDoesNotExist:
                case EpmEngineError.EpmErrorInvalidArchiveDirectory:
                case EpmEngineError.EpmErrorArchiveConfigDoesNotExist:
                case EpmEngineError.EpmErrorTagNotFound:
                case EpmEngineError.EpmErrorInvalidResourceObjectName:
                case EpmEngineError.EpmErrorResourceObjectNotExists:
                case EpmEngineError.EpmErrorInvalidResourceName:
                case EpmEngineError.EpmErrorTagRecordNotFound:
                case EpmEngineError.EpmErrorAccessGroupNotFound:
                case EpmEngineError.EpmErrorEUNotFound:
                case EpmEngineError.EpmErrorStorageSetNotFound:
                case EpmEngineError.EpmErrorCollectorTypeNotFound:
                case EpmEngineError.EpmErrorCollectorNotFound:
                case EpmEngineError.EpmErrorMachineNotFound:
                case EpmEngineError.EpmErrorGroupPermissionNotFound:
                case EpmEngineError.EpmErrorPermissionNotFound:
                case EpmEngineError.EpmErrorUserNotFound:
                case EpmEngineError.EpmErrorGroupNotFound:
                    return EpmNodesError.BrowseNameInvalid;

                // Other errors...
                default:
                    // Reached for every code with no case label, including integer values outside
                    // the enum's defined members, so every input gets a result.
                    return EpmNodesError.Unknown;
            }
        }
    }
}
