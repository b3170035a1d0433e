/*
 * Carries two node ids as a data contract: a user and the group it is to be added to. The private
 * fields, not the read-only properties, are the serialized members.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class AddUserToGroupParameter
  {
    [DataMember]
    private EpmNodeId m_childUser;
    [DataMember]
    private EpmNodeId m_parentGroup;

    public AddUserToGroupParameter()
    {
    }

    /// <summary>
    /// Stores both ids as given, with no null check.
    /// </summary>
    public AddUserToGroupParameter(EpmNodeId childUser,
      EpmNodeId parentGroup)
    {
      m_childUser = childUser;
      m_parentGroup = parentGroup;
    }

    public EpmNodeId ChildUser
    {
      get { return m_childUser; }
    }

    public EpmNodeId ParentGroup
    {
      get { return m_parentGroup; }
    }
  }
}
