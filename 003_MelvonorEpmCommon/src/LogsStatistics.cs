/*
 * Collects named values with optional units and renders them as one space-separated line of
 * name=value pairs with the unit appended.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ValueAndUnit = System.ValueTuple<object, string>;

namespace Melvonor.Epm.Common
{
    public class LogsStatistics
    {
        /// <summary>
        /// Returns this so calls chain; adding a name that already exists replaces its value and
        /// unit.
        /// </summary>
        public LogsStatistics Add(string name, object value, string unity = "")
        {
            m_mapValues[name] = new ValueAndUnit(value, unity);
            return this;
        }

        readonly Dictionary<string, ValueAndUnit> m_mapValues = new Dictionary<string, ValueAndUnit>();

        public override string ToString()
        {
            StringBuilder sbRet = new StringBuilder();
            foreach (KeyValuePair<string, ValueAndUnit> kvpValue in m_mapValues)
            {
                // The space goes only between entries, so the text has no leading space.
                if (sbRet.Length > 0)
                {
                    sbRet.Append(" ");
                }
                // The unit follows the value with no space: Add("time", 5, "ms") yields
                // "time=5ms".
                sbRet.Append($"{kvpValue.Key}={kvpValue.Value.Item1}{kvpValue.Value.Item2}");
            }

            return sbRet.ToString();
        }
    }

}
