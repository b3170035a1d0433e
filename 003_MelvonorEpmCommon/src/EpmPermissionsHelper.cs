/*
 * Converts between permission strings and EpmPermissions flags, in both directions. The
 * string-to-flags overload checks groups of strings with Contains and ORs in a flag when every
 * string in a group is present. The flags-to-strings overload tests each flag with HasFlag and
 * appends its strings through AddIfNonExistent, so a string implied by several flags appears only
 * once. The two directions are not exact inverses: TAG.READ, TAG.DELETE and TAG.INSERT map to
 * DataObjectsRead and DataObjects, and mapping those flags back also adds TAG.UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melvonor.Epm.Common
{
    /// <summary>A mapper between EpmPermissions and array of strings.</summary>
    public static class EpmPermissionsHelper
    {
        /// <summary>Map array of strings to EpmPermissions.</summary>
        public static EpmPermissions MapPermissions(IList<string> permissions)
        {
            // Starting from None means an empty list maps to None, while a null list throws on the
            // first Contains call.
            var returnValue = EpmPermissions.None;

            #region DataObject

            if (permissions.Contains("TAG.READ"))
            {
                returnValue |= EpmPermissions.DataObjectsRead;

                // TAG.UPDATE, TAG.DELETE and TAG.INSERT are examined only inside the TAG.READ
                // branch, so without TAG.READ they grant nothing.
                if (permissions.Contains("TAG.UPDATE"))
                {
                    returnValue |= EpmPermissions.DataObjectsWrite;
                }

                // TAG.UPDATE is not needed here: READ, DELETE and INSERT alone grant DataObjects.
                if (permissions.Contains("TAG.DELETE") && permissions.Contains("TAG.INSERT"))
                {
                    returnValue |= EpmPermissions.DataObjects;
                }
            }

            if (permissions.Contains("STORAGE.READ") && permissions.Contains("STORAGE.UPDATE"))
            {
                returnValue |= EpmPermissions.StorageSets;
            }

            #endregion DataObject

            // Users and Groups
            if (permissions.Contains("USR.ADM"))
            {
                returnValue |= EpmPermissions.UsersAndGroups;
            }

            // Interface Servers
            if (returnValue.HasFlag(EpmPermissions.DataObjects) &&
                permissions.Contains("COLL.ADM") &&
                (permissions.Contains("COLL.LIST")))
            {
                // The condition reads the DataObjects bits set in the data-object block, so this
                // check must stay after that block to see them.
                returnValue |= EpmPermissions.InterfaceServers;
            }

            // Archives and Management
            if (permissions.Contains("ARCHIVE.ADM") &&
                (permissions.Contains("ARCHIVE.LIST")))
            {
                returnValue |= EpmPermissions.ArchivesAndManagement;
            }

            // ContextualModel
            if (permissions.Contains("CM.ADM"))
            {
                returnValue |= EpmPermissions.ContextualModelWrite;
            }

            // Server Analysis
            if (permissions.Contains("CHART.ADM") && permissions.Contains("DATASET.ADM"))
            {
                returnValue |= EpmPermissions.ServerAnalysisReadWrite;
            }

            // Events
            if (permissions.Contains("EVENT.ADM"))
            {
                returnValue |= EpmPermissions.Events;
            }

            // Each group is tested on its own, so any mix of flags can result; unknown strings are
            // ignored.
            return returnValue;
        }

        /// <summary>Map EpmPermissions to array of strings.</summary>
        public static IList<string> MapPermissions(EpmPermissions permissions)
        {
            // A list rather than a set keeps the strings in the order their flags are tested.
            var returnValue = new List<string>();

            #region DataObject

            if (permissions.HasFlag(EpmPermissions.DataObjectsRead))
            {
                AddIfNonExistent(returnValue, "TAG.READ");
            }

            if (permissions.HasFlag(EpmPermissions.DataObjectsWrite))
            {
                AddIfNonExistent(returnValue, "TAG.UPDATE");
            }

            // This overlaps with the two flags above, and AddIfNonExistent stops TAG.READ and
            // TAG.UPDATE from appearing twice.
            if (permissions.HasFlag(EpmPermissions.DataObjects))
            {
                AddIfNonExistent(returnValue, "TAG.READ");
                AddIfNonExistent(returnValue, "TAG.DELETE");
                AddIfNonExistent(returnValue, "TAG.INSERT");
                AddIfNonExistent(returnValue, "TAG.UPDATE");
            }

            if (permissions.HasFlag(EpmPermissions.StorageSets))
            {
                AddIfNonExistent(returnValue, "STORAGE.UPDATE");
                AddIfNonExistent(returnValue, "STORAGE.READ");
            }

            #endregion DataObject

            // Users and Groups
            if (permissions.HasFlag(EpmPermissions.UsersAndGroups))
            {
                AddIfNonExistent(returnValue, "USR.ADM");
            }

            // Interface Servers
            if (permissions.HasFlag(EpmPermissions.InterfaceServers))
            {
                // InterfaceServers also emits the full TAG set, which matches the string-to-flags
                // direction, where this flag needs DataObjects first.
                AddIfNonExistent(returnValue, "TAG.READ");
                AddIfNonExistent(returnValue, "TAG.DELETE");
                AddIfNonExistent(returnValue, "TAG.INSERT");
                AddIfNonExistent(returnValue, "TAG.UPDATE");
                AddIfNonExistent(returnValue, "COLL.ADM");
                AddIfNonExistent(returnValue, "COLL.LIST");
            }

            // Archives and Management
            if (permissions.HasFlag(EpmPermissions.ArchivesAndManagement))
            {
                AddIfNonExistent(returnValue, "ARCHIVE.ADM");
                AddIfNonExistent(returnValue, "ARCHIVE.LIST");
            }

            // ContextualModel
            if (permissions.HasFlag(EpmPermissions.ContextualModelWrite))
            {
                AddIfNonExistent(returnValue, "CM.ADM");
            }

            // Server Analysis
            if (permissions.HasFlag(EpmPermissions.ServerAnalysisReadWrite))
            {
                AddIfNonExistent(returnValue, "DATASET.ADM");
                AddIfNonExistent(returnValue, "CHART.ADM");
            }

            // Events
            if (permissions.HasFlag(EpmPermissions.Events))
            {
                AddIfNonExistent(returnValue, "EVENT.ADM");
            }

            return returnValue;
        }

        /// <summary>Element is added to source only if it does not exist.</summary>
        private static void AddIfNonExistent<T>(IList<T> source, T element)
        {
            // This linear Contains is what keeps each string unique in the result; the list holds
            // at most a few strings.
            if (!source.Contains(element))
            {
                source.Add(element);
            }
        }
    }
}
