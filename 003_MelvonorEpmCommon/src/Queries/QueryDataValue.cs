/*
 * Pairs a DataValue with its tag type. The constructor fills its own DataValue via CopyFrom, and
 * Clone wraps a clone of that DataValue in a new instance.
 */
namespace Melvonor.Epm.Common.Queries
{
  public class QueryDataValue
  {
    public QueryDataValue(DataValue value, TagType valueType)
    {
      m_value.CopyFrom(value);
      ValueType = valueType;
    }

    public QueryDataValue()
    {
      ValueType = TagType.Undefined;
    }

    public IEpmDataValue Value
    {
      get { return m_value; }
    }

    public TagType ValueType { get; set; }

    public QueryDataValue Clone()
    {
      return new QueryDataValue((DataValue) m_value.Clone(), ValueType);
    }
    
    private DataValue m_value = new DataValue();
  }
}
