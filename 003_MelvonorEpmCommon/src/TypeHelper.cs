using System;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// This class contains types related functions
  /// </summary>
  public static class TypeHelper
  {
    /// <summary>
    /// Checks if the type is numeric
    /// </summary>
    ///
    /// <param name="type">Type to be tested</param>
    ///
    /// <returns>true, if type is numeric, false otherwise</returns>
    public static Boolean IsNumericType(Type type)
    {
      if (type == null)
      {
        return false;
      }

      // An enum reports the TypeCode of its underlying type, so an enum type also counts as
      // numeric.
      switch (Type.GetTypeCode(type))
      {
        case TypeCode.Byte:
        case TypeCode.SByte:
        case TypeCode.UInt16:
        case TypeCode.UInt32:
        case TypeCode.UInt64:
        case TypeCode.Int16:
        case TypeCode.Int32:
        case TypeCode.Int64:
        case TypeCode.Decimal:
        case TypeCode.Double:
        case TypeCode.Single:
          {
            return true;
          }

        case TypeCode.Object:
          {
            // One level of Nullable is unwrapped. For example, int? is numeric, while other
            // generic or reference types are not.
            return (type.IsGenericType &&
              type.GetGenericTypeDefinition() == typeof(Nullable<>) &&
              IsNumericType(Nullable.GetUnderlyingType(type)));
          }

        default:
          {
            return false;
          }
      }
    }
  }
}
