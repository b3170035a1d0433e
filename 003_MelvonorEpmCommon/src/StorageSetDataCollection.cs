/*
 * Collection<StorageSetData> under its own name; the list constructor wraps the given list instead
 * of copying it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]  
  public class StorageSetDataCollection : Collection<StorageSetData>
  {
    public StorageSetDataCollection()
    {
    }

    public StorageSetDataCollection(IList<StorageSetData> values)
      :
        base(values)        
    {
    }
  }
}
