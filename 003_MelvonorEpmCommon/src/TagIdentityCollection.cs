/*
 * Collection<TagIdentity> under its own name; the list constructor wraps the given list rather
 * than copying it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]  
  public class TagIdentityCollection: Collection<TagIdentity>
  {
    public TagIdentityCollection()
    {
    }

    public TagIdentityCollection(IList<TagIdentity> values)
      :
        base(values)        
    {
    }
  }
}
