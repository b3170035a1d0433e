/*
 * Collection<PermissionGroupData> under its own name; the list constructor wraps the given list,
 * so edits show through both.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]
  public class PermissionGroupDataCollection : Collection<PermissionGroupData>
  {
    public PermissionGroupDataCollection()
    {
    }

    public PermissionGroupDataCollection(IList<PermissionGroupData> values)
      :
        base(values)        
    {
    }
  }
}
