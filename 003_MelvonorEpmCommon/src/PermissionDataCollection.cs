/*
 * Collection<PermissionData> under its own name; the list constructor wraps the given list instead
 * of copying it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]
  public class PermissionDataCollection: Collection<PermissionData>
  {
    public PermissionDataCollection()
    {
    }

    public PermissionDataCollection(IList<PermissionData> values)
      :
        base(values)        
    {
    }
  }
}
