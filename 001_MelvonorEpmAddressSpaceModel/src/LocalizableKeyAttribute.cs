using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// This attribute is used to associate a localization key with an
    /// enum value.
    /// Used in combination with the <see cref="LocalizableKeyHelper"/> class.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class LocalizableKeyAttribute : Attribute
    {
        /// <summary>Creates a new instance of the class.</summary>
        /// <remarks>Paremeter cannot be <see langword="null"/> or empty</remarks>
        /// <param name="localizableKey">The key referred to the label we intend
        /// to associate with the enum field.</param>
        public LocalizableKeyAttribute(string localizableKey)
        {
            // Rejecting null and empty here means TryGetKey never returns true with an empty key.
            if (string.IsNullOrEmpty(localizableKey))
            {
                throw new ArgumentException("Parameter must have a value", "localizableKey");
            }
            
            LocalizableKey = localizableKey;
        }

        /// <summary>Returns the localizable key string associated with the attributed field.</summary>
        public string LocalizableKey { get; private set; }
    }

    /// <summary>
    /// Utility class to get the <code>TResource</code> key from an enum field.
    /// </summary>
    public static class LocalizableKeyHelper
    {
        /// <summary>
        /// Reads the field's attribute and returns the corresponding key.
        /// </summary>
        /// <remarks>Enum cannot be null</remarks>
        /// <param name="enumValue">The enum value with the <see cref="LocalizableKeyAttribute"/> applied to.</param>
        /// <param name="key">On exit, the localization key if exist.</param>
        /// <returns>True if the operation succeeded, false if the key does not exist.</returns>
        public static bool TryGetKey(Object enumValue, out string key)
        {
            // The key is empty whenever false is returned.
            key = string.Empty;
            if (enumValue == null)
            {
                throw new ArgumentNullException("enumValue");
            }

            // ToString gives a member name only for a single defined value. A combined flags value
            // such as "A, B", or an undefined number, finds no field and yields false.
            var fi = enumValue.GetType().GetField(enumValue.ToString());
            if (fi == null)
                return false;

            var attributes = (LocalizableKeyAttribute[])fi.GetCustomAttributes(typeof(LocalizableKeyAttribute), false);

            if (attributes.Length < 1)
            {
                return false;
            }
            // AllowMultiple is false, so at most one attribute exists. Inherited attributes are
            // not read.
            var attribute = attributes[0];
            key = attribute.LocalizableKey;
            return true;
        }
    }
}
