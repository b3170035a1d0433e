namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The amount of bytes used to store a number.
    /// </summary>
    public enum UsedByteCount
    {
        /// <summary>
        /// The stored value is a code, not a byte count: a code n means 2^n bytes, so 3 stands for
        /// 8 bytes.
        /// </summary>
        Is1Byte = 0,

        /// <summary>
        /// Code 1 means 2 bytes, since 2^1 = 2.
        /// </summary>
        Is2Bytes = 1,

        /// <summary>
        /// Code 2 means 4 bytes, since 2^2 = 4.
        /// </summary>
        Is4Bytes = 2,

        /// <summary>
        /// Code 3 means 8 bytes, since 2^3 = 8.
        /// </summary>
        Is8Bytes = 3
    }
}
