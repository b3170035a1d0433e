/*
 * Collection<SessionData> under its own name; the list constructor wraps the given list rather
 * than copying it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]  
  public class SessionDataCollection : Collection<SessionData>
  {
    public SessionDataCollection()
    {
    }

    public SessionDataCollection(IList<SessionData> values)
      :
        base(values)        
    {
    }
  }
}
