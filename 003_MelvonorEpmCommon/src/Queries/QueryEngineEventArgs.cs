/*
 * Event arguments that carry one TagValue, fixed at construction and exposed read-only.
 */
using System;

namespace Melvonor.Epm.Common.Queries
{
  public class QueryEngineEventArgs : EventArgs
  {
    public QueryEngineEventArgs(TagValue value)
    {
      m_value = value;
    }

    public TagValue Value
    {
      get
      {
        return m_value;
      }
    }

    private TagValue m_value; 
  }
}
