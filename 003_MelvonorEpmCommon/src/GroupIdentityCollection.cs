/*
 * Collection<GroupIdentity> under its own name; the list constructor wraps the given list instead
 * of copying it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]  
  public class GroupIdentityCollection : Collection<GroupIdentity>
  {
    public GroupIdentityCollection()
    {
    }

    public GroupIdentityCollection(IList<GroupIdentity> values)
      :
        base(values)        
    {
    }
  }
}
