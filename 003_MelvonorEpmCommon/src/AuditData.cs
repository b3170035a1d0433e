/*
 * Holds one audit record: a client entry id and user id, the action time, a status flag and a
 * server id. The DataMember attributes sit on the private fields, so the contract uses the field
 * names rather than the property names.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Security Audit Data
  /// </summary>
  [DataContract]
  public class AuditData
  {
    [DataMember] private string m_clientAuditEntryId;
    [DataMember] private string m_clientUserId;
    /// <summary>
    /// Stays DateTime.MinValue until set, and no DateTimeKind is enforced.
    /// </summary>
    [DataMember] private DateTime m_actionTime;
    [DataMember] private bool m_status;
    [DataMember] private string m_serverId;

    public DateTime ActionTime
    {
      get { return m_actionTime; }
      set { m_actionTime = value; }
    }

    public bool Status
    {
      get { return m_status; }
      set { m_status = value; }
    }

    public string ServerId
    {
      get { return m_serverId; }
      set { m_serverId = value; }
    }

    public string ClientAuditEntryId
    {
      get { return m_clientAuditEntryId; }
      set { m_clientAuditEntryId = value; }
    }

    public string ClientUserId
    {
      get { return m_clientUserId; }
      set { m_clientUserId = value; }
    }
  }
}
