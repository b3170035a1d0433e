using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Parameters required by the method AddNodeHierarchy.
  /// </summary>
  [DataContract]
  public class AddNodeHierarchyParameter
  {
    /// <summary>
    /// The private fields are the serialized members, so the read-only properties still round-trip.
    /// </summary>
    [DataMember]
    private EpmNodeCollection m_epmNodeCollection;
    [DataMember]
    private EpmReferenceCollection m_epmReferenceCollection;

    /// <summary>
    /// Constructor.
    /// </summary>
    public AddNodeHierarchyParameter()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="epmNodeCollection">Collection of nodes.</param>
    /// <param name="epmReferenceCollection">Collection of references.</param>
    public AddNodeHierarchyParameter(EpmNodeCollection epmNodeCollection,
      EpmReferenceCollection epmReferenceCollection)
    {
      // Both collections are stored as given, without copying or validation, so they stay shared
      // with the caller.
      m_epmNodeCollection = epmNodeCollection;
      m_epmReferenceCollection = epmReferenceCollection;
    }

    /// <summary>
    /// Collection of nodes.
    /// </summary>
    public EpmNodeCollection EpmNodeCollection
    {
      get { return m_epmNodeCollection; }
    }

    /// <summary>
    /// Collection of references.
    /// </summary>
    public EpmReferenceCollection EpmReferenceCollection
    {
      get { return m_epmReferenceCollection; }
    }
  }
}
