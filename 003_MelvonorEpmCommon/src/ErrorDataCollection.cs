/*
 * Collection<ErrorData> under its own name; the list constructor wraps the given list, so later
 * changes show through both.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]
  public class ErrorDataCollection : Collection<ErrorData>
  {
    public ErrorDataCollection()
    {
    }

    public ErrorDataCollection(IList<ErrorData> values)
      :
        base(values)        
    {
    }
  }
}
