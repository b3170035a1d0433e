using System;
using System.Globalization;
using System.Linq;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Represents a CSV value. Returned from the CSV reader.
  /// </summary>
  /// <remarks>
  /// Can transparently convert to a known type via the TryGetValueAs methods.
  /// </remarks>
  public struct CsvValue
  {
    /// <summary>
    /// Header of the column
    /// </summary>
    private String m_header;

    /// <summary>
    /// Value of the column
    /// </summary>
    private String m_value;

    /// <summary>
    /// Constructor consuming the header and the value
    /// </summary>
    /// <param name="header">The header of the value. Cannot be empty.</param>
    /// <param name="value">The value itself. Can be empty (not null).
    /// Some commands accept a value as optional. In this case, check of the value
    /// has been informed with String.IsNullOrWhiteSpace(...)</param>
    public CsvValue(String header, String value)
    {
      // An empty or whitespace header is rejected, so m_header is never null for an instance built
      // by this constructor. default(CsvValue) still has a null header.
      if (String.IsNullOrWhiteSpace(header))
      {
        throw new ArgumentException("Parameter cannot be empty", "header");
      }

      m_header = header;
      m_value = value;
    }

    /// <summary>
    /// We must override GetHashCode() to get rid of the warning
    /// </summary>
    public override int GetHashCode()
    {
      // With a default(CsvValue), m_header is null and this throws NullReferenceException.
      return m_header.GetHashCode() ^ (m_value != null ? m_value.GetHashCode() : 0);
    }

    /// <summary>
    /// == implementation.
    /// </summary>
    public static bool operator ==(CsvValue csvValue1, CsvValue csvValue2)
    {
      // Both operators use Equals, which compares header and value ordinally.
      return csvValue1.Equals(csvValue2);
    }

    /// <summary>
    /// != implementation.
    /// </summary>
    public static bool operator !=(CsvValue csvValue1, CsvValue csvValue2)
    {
      return !csvValue1.Equals(csvValue2);
    }

    /// <summary>
    /// Overriden to force this struct to support comparison.
    /// </summary>
    /// <param name="obj">A CsvValue object</param>
    /// <returns>Compares the object with this.</returns>
    public override bool Equals(Object obj)
    {
      // Null and any other type are not equal.
      if (!(obj is CsvValue))
      {
        return false;
      }

      CsvValue objCsvValue = (CsvValue)obj;

      // If the headers are different, the object are different.
      if (m_header != objCsvValue.Header)
      {
        return false;
      }

      // Object's values are equal when both are null or are == together.
      return m_value == objCsvValue.Value;
    }

    ///<summary>
    /// Gets the header of the column
    ///</summary>
    public String Header
    {
      get
      {
        return m_header;
      }
    }

    ///<summary>
    /// Gets the value of the column. Can be empty (not null).
    ///</summary>
    ///
    ///<remarks>
    /// Some commands accept a value as optional. In this case, check of the value
    /// has been informed with String.IsNullOrWhiteSpace(...)
    /// </remarks>
    public String Value
    {
      get
      {
        return m_value;
      }
    }

    /// <summary>
    /// Tries to convert the value to a boolean value.
    /// </summary>
    /// <param name="result">The conversion result.</param>
    /// <returns>Whether or not the value was converted.</returns>
    public Boolean TryGetValueAsBoolean(out Boolean result)
    {
      result = false;

      // Whitespace-only values count as not given, so the conversion fails.
      if (String.IsNullOrWhiteSpace(m_value))
      {
        return false;
      }

      // Boolean.TryParse accepts "true" and "false" in any case, with surrounding whitespace, and
      // rejects "1" and "0".
      return Boolean.TryParse(m_value, out result);
    }

    /// <summary>
    /// Tries to convert the value to a double value.
    /// </summary>
    /// <param name="result">The conversion result.</param>
    /// <returns>Whether or not the value was converted.</returns>
    public Boolean TryGetValueAsDouble(out Double result)
    {
      result = 0;

      if (String.IsNullOrWhiteSpace(m_value))
      {
        return false;
      }

      // This parses with the invariant culture, so "1.5" reads the same whatever the machine's
      // locale.
      return Double.TryParse(m_value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result);
    }

    /// <summary>
    /// Tries to convert the value to a integer value.
    /// </summary>
    /// <param name="result">The conversion result.</param>
    /// <returns>Whether or not the value was converted.</returns>
    public Boolean TryGetValueAsInt32(out Int32 result)
    {
      result = 0;

      if (String.IsNullOrWhiteSpace(m_value))
      {
        return false;
      }

      return Int32.TryParse(m_value, out result);
    }

    /// <summary>
    /// Tries to convert the value to a NodeId.
    /// Uses EpmNodeId.Null when the value is empty or cannot be converted
    /// </summary>
    ///
    /// <param name="result">The conversion result.</param>
    ///
    /// <returns>Whether or not the value was converted.</returns>
    public Boolean TryGetValueAsEpmNodeId(out EpmNodeId result)
    {
      // Unlike the other converters, an empty value counts as a success and yields EpmNodeId.Null.
      result = EpmNodeId.Null;

      if (String.IsNullOrWhiteSpace(m_value))
      {
        return true;
      }

      Int32 parsed = 0;

      if (!TryGetValueAsInt32(out parsed))
      {
        return false;
      }

      result = new EpmNodeId(parsed);

      return true;
    }

    /// <summary>
    /// Tries to convert the value to an enumeration value.
    /// </summary>
    ///
    /// <typeparam name="TEnum">Enum type</typeparam>
    ///
    /// <param name="result">The conversion result.</param>
    ///
    /// <returns>Whether or not the value was converted.</returns>
    public Boolean TryGetValueAsEnum<TEnum>(out TEnum result)
      where TEnum : struct
    {
      result = default(TEnum);

      if (String.IsNullOrWhiteSpace(m_value))
      {
        return false;
      }

      // Enum.TryParse also accepts numeric strings such as "7", even when no member has that
      // value, and it is case sensitive here.
      return Enum.TryParse<TEnum>(m_value, out result);
    }
  }
}
