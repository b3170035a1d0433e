/*
 * A serializable Collection of DatabaseVolumeData; the list constructor wraps the given list
 * instead of copying it.
 */
using System;
using System.Collections.Generic;

namespace Melvonor.Epm.Common
{
  [Serializable]
  public class DatabaseVolumeDataCollection : System.Collections.ObjectModel.Collection<DatabaseVolumeData>
  {
    public DatabaseVolumeDataCollection()
    {
    }

    public DatabaseVolumeDataCollection(IList<DatabaseVolumeData> values)
      : base(values)
    {
    }
  }
}
