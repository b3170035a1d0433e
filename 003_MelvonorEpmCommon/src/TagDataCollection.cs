/*
 * Collection<TagData> under its own name; the list constructor wraps the given list rather than
 * copying it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  [System.Serializable]  
  public class TagDataCollection : Collection<TagData>
  {
    public TagDataCollection()
    {
    }
    
    public TagDataCollection(IList<TagData> values)
      :
        base(values)        
    {
    }
  }
}
