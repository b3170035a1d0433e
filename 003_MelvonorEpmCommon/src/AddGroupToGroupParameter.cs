/*
 * Carries two node ids as a data contract: a child group and the parent group it is to be placed
 * under. The private fields are the serialized members.
 */
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract]
  public class AddGroupToGroupParameter
  {
    [DataMember]
    private EpmNodeId m_childGroup;
    [DataMember]
    private EpmNodeId m_parentGroup;

    public AddGroupToGroupParameter()
    {
    }

    /// <summary>
    /// Stores both ids as given, with no null or same-group check.
    /// </summary>
    public AddGroupToGroupParameter(EpmNodeId childGroup,
      EpmNodeId parentGroup)
    {
      m_childGroup = childGroup;
      m_parentGroup = parentGroup;
    }

    public EpmNodeId ChildGroup
    {
      get { return m_childGroup; }
    }

    public EpmNodeId ParentGroup
    {
      get { return m_parentGroup; }
    }
  }
}
