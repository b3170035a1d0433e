/*
 * Turns a TagDataFields mask, fixed at construction, into one bool property per flag that says
 * whether that flag is set. Callers read these properties instead of masking by hand. For example,
 * with fields = Name | Format, the Name and Format properties both read true.
 */
namespace Melvonor.Epm.Common
{
  public class TagDataFieldsHelper
  {
    /// <summary>
    /// The mask never changes after construction, so each property gives the same answer for the
    /// life of the object.
    /// </summary>
    private TagDataFields m_fields;

    // Constructor
    public TagDataFieldsHelper(TagDataFields fields)
    {
      // Any combination is accepted. One with no flags set makes every property false, unless some
      // flag is itself zero.
      m_fields = fields;
    }

    /// <summary>
    /// Each property checks that all bits of its flag are present, not just one of them, so a flag
    /// spanning several bits reads true only when every bit is set.
    /// </summary>
    public bool Name
    {
      get
      {
        return ((m_fields & TagDataFields.Name) == TagDataFields.Name);
      }
    }

    public bool Description
    {
      get
      {
        return ((m_fields & TagDataFields.Description) == TagDataFields.Description);
      }
    }

    public bool TagType
    {
      get
      {
        return ((m_fields & TagDataFields.TagType) == TagDataFields.TagType);
      }
    }

    public bool CollectorIdentity
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorIdentity) == TagDataFields.CollectorIdentity);
      }
    }

    public bool CollectorSource
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorSource) == TagDataFields.CollectorSource);
      }
    }

    public bool CollectorEnable
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorEnable) == TagDataFields.CollectorEnable);
      }
    }

    public bool CollectorScan
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorScan) == TagDataFields.CollectorScan);
      }
    }

    public bool CollectorDeadband
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorDeadband) == TagDataFields.CollectorDeadband);
      }
    }

    public bool CollectorDeadbandUnit
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorDeadbandUnit) == TagDataFields.CollectorDeadbandUnit);
      }
    }

    public bool CollectorLow
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorLow) == TagDataFields.CollectorLow);
      }
    }

    public bool CollectorHigh
    {
      get
      {
        return ((m_fields & TagDataFields.CollectorHigh) == TagDataFields.CollectorHigh);
      }
    }

    public bool ScaleEnable
    {
      get
      {
        return ((m_fields & TagDataFields.ScaleEnable) == TagDataFields.ScaleEnable);
      }
    }

    /// <summary>
    /// Like every other property here, this looks only at the mask and never at any tag data.
    /// </summary>
    public bool EUIdentity
    {
      get
      {
        return ((m_fields & TagDataFields.EUIdentity) == TagDataFields.EUIdentity);
      }
    }

    public bool RangeLow
    {
      get
      {
        return ((m_fields & TagDataFields.RangeLow) == TagDataFields.RangeLow);
      }
    }

    public bool RangeHigh
    {
      get
      {
        return ((m_fields & TagDataFields.RangeHigh) == TagDataFields.RangeHigh);
      }
    }

    public bool RangeClamping
    {
      get
      {
        return ((m_fields & TagDataFields.RangeClamping) == TagDataFields.RangeClamping);
      }
    }

    public bool Format
    {
      get
      {
        return ((m_fields & TagDataFields.Format) == TagDataFields.Format);
      }
    }

    public bool StorageSetIdentity
    {
      get
      {
        return ((m_fields & TagDataFields.StorageSetIdentity) == TagDataFields.StorageSetIdentity);
      }
    }

    public bool AccessGroupIdentity
    {
      get
      {
        return ((m_fields & TagDataFields.AccessGroupIdentity) == TagDataFields.AccessGroupIdentity);
      }
    }

    public bool IsRecording
    {
      get
      {
        return ((m_fields & TagDataFields.IsRecording) == TagDataFields.IsRecording);
      }
    }

    public bool IsCompressing
    {
      get
      {
        return ((m_fields & TagDataFields.IsCompressing) == TagDataFields.IsCompressing);
      }
    }

    /// <summary>
    /// A flag whose value is zero would read true for every mask, since x &amp; 0 always equals 0.
    /// </summary>
    public bool Discrete
    {
      get
      {
        return ((m_fields & TagDataFields.Discrete) == TagDataFields.Discrete);
      }
    }

  }
}
