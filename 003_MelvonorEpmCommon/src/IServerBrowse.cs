/*
 * Lists directories under a server path, optionally including files.
 */
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
    public interface IServerBrowse
    {
        IList<DirectoryItem> BrowseServerDirectories(string path, bool includeFiles);
    }
}
