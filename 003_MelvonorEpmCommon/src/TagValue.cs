/*
 * Bundles a node identity, tag type, EnableMS flag and DataValue, serialized through its private
 * fields. The Value setter and both CopyFrom overloads copy into the existing DataValue instead of
 * replacing it, so m_value must not be null on those paths.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  [DataContract()]
  public class TagValue
  {    
    [DataMember()]    
    private EpmNodeId m_identity;
    [DataMember()]    
    private TagType m_type;
    [DataMember()]    
    private bool m_enableMs;
    [DataMember()]    
    private DataValue m_value;

    public TagValue()
    {
      // Creating these up front gives the Value setter and CopyFrom an object to copy into.
      m_value = new DataValue();
      m_identity = new EpmNodeId();
    }

    public TagValue(EpmNodeId identity, TagType valueType, DataValue value)
    {
      // The DataValue is kept by reference, and later Value assignments copy into that same
      // object.
      m_value = value;
      m_type = valueType;
      m_identity = identity;
    }

    /// <summary>
    /// Compare two tag data values, based in server timestamp
    /// </summary>
    /// <param name="leftValue">Left tag value</param>
    /// <param name="rightValue">Right tag value</param>
    public static int Compare(TagValue leftValue, TagValue rightValue)
    {
      if (leftValue == null)
      {
        throw new ArgumentNullException("leftValue");
      }

      if (rightValue == null)
      {
        throw new ArgumentNullException("rightValue");
      }

      // Orders by ServerTimestamp only, so identity and payload are ignored and equal timestamps
      // compare as equal.
      return leftValue.Value.ServerTimestamp.CompareTo(rightValue.Value.ServerTimestamp);
    }

    public void CopyFrom(TagValue source)
    {
      // Identity is assigned, while the payload is copied into this instance's own DataValue; a
      // null source throws on the first access.
      this.TagIdentity = source.TagIdentity;
      m_enableMs = source.EnableMS;
      m_type = source.TagType;
      m_value.CopyFrom(source.Value);
    }

    public void CopyFrom(EpmNodeId identity, TagType valueType, DataValue value)
    {
      m_value.CopyFrom(value);
      m_type = valueType;
      m_identity = identity;
    }

    public EpmNodeId TagIdentity
    {
      get
      {
        return m_identity;
      }
      set
      {
        m_identity = value;
      }
    }

    public TagType TagType
    {
        get
        {
          return m_type;
        }  
        set
        {
            m_type = value;
        }
     }

    public bool EnableMS
    {
      get
      {
        return m_enableMs;
      }
      set
      {
        m_enableMs = value;
      }
    }

    public DataValue Value
    {
      get
      {
        // Returns the live instance, so changes made through it alter this TagValue.
        return m_value;
      }
      set
      {
        m_value.CopyFrom(value);
      }
    }

    public object Clone()
    {      
      // Starts from the default constructor, then swaps in a Clone of the DataValue, so the copy's
      // payload is separate from this one.
      return
        new TagValue()
      {
          TagIdentity = this.TagIdentity,
          m_enableMs = this.EnableMS,
          m_type     = this.TagType,
          m_value    = (DataValue)this.Value.Clone()
      };
    }
  }
}
