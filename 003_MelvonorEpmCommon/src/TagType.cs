/*
 * Data types a tag can hold, numbered explicitly from 0 to 8, so reordering members does not
 * change stored values.
 */
namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Types used by data tag objects.
    /// </summary>
    public enum TagType
    {
        [LocalizableKey("enumTagTypeUndefined")]
        Undefined = 0,

        [LocalizableKey("enumTagTypeBit")]
        Bit = 1,

        [LocalizableKey("enumTagTypeInt")]
        Int = 2,

        [LocalizableKey("enumTagTypeUInt")]
        UInt = 3,

        [LocalizableKey("enumTagTypeFloat")]
        Float = 4,

        [LocalizableKey("enumTagTypeDouble")]
        Double = 5,

        [LocalizableKey("enumTagTypeString")]
        String = 6,

        /// <summary>
        /// Null = 7 is the one member without a LocalizableKey.
        /// </summary>
        Null = 7,

        [LocalizableKey("enumTagTypeDateTime")]
        DateTime = 8
    }
}
