using System;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The limit flags sit at bits 8 and 9, clear of the lower byte. Constant is both bits
    /// together, so testing for Low alone also matches Constant.
    /// </summary>
    [Flags]
    public enum LimitBits
    {
        /// No limit defined. Equivalent to Distance equals 0.
        None = 0x0000,
        /// Low limit defined
        Low = 0x0100,
        /// High limit defined
        High = 0x0200,
        /// Constant is defined
        Constant = Low | High,
    }
}
