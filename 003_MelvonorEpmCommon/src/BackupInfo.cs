/*
 * Describes one backup by file path, name, and start and end times. The private fields are the
 * serialized members, and Name maps to m_backupName. Nothing checks that End follows Start.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class BackupInfo
  {
    [DataMember] private string m_filePath;
    [DataMember] private DateTime m_start;
    [DataMember] private DateTime m_end;
    [DataMember] private string m_backupName;

    public string FilePath
    {
      get { return m_filePath; }
      set { m_filePath = value; }
    }

    public string Name
    {
      get { return m_backupName; }
      set { m_backupName = value; }
    }

    public DateTime Start
    {
      get { return m_start; }
      set { m_start = value; }
    }

    public DateTime End
    {
      get { return m_end; }
      set { m_end = value; }
    }
  }
}
