using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [CollectionDataContract()]
  public class TagDataValueCollection : Collection<TagDataValue>
  {
    public TagDataValueCollection()
    {
    }

    public TagDataValueCollection(IList<TagDataValue> collection)
      : base(collection)
    {
    }

    /// <summary>
    /// A null array gives an empty collection rather than null. The items are copied, so the
    /// collection can grow and the caller's array is left as it is.
    /// </summary>
    public static TagDataValueCollection FromArray(TagDataValue[] values)
    {
      return values != null ? new TagDataValueCollection(new List<TagDataValue>(values)) : new TagDataValueCollection();
    }
  }
}
