/*
 * Collection<MachineData> under its own name; the list constructor wraps, rather than copies, the
 * given list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melvonor.Epm.Common
{
  public class MachineDataCollection : Collection<MachineData>
  {
    public MachineDataCollection()
    {
    }

    public MachineDataCollection(IList<MachineData> values)
      :
        base(values)        
    {
    }
  }
}
