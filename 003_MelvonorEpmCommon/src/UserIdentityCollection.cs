using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Typed list of UserIdentity, which the formatter writes with a count prefix.
  /// </summary>
  [System.Serializable]  
  public class UserIdentityCollection : Collection<UserIdentity>
  {
    public UserIdentityCollection()
    {
    }

    public UserIdentityCollection(IList<UserIdentity> values)
      :
        base(values)        
    {
    }
  }
}
