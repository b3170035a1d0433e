using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Utility class for manipulating SecureString values.
    /// </summary>
    public static class SecureStringHelper
    {
        /// <summary>
        /// Decodes a SecureString value into a plain text <see cref="string"/>.
        /// </summary>
        /// <param name="value">
        /// The encoded <see cref="SecureString"/> value.
        /// </param>
        /// <returns>
        /// The plain text <see cref="string"/> that the <see cref="SecureString"/> object represents.
        /// </returns>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static string DecodeSecureString(SecureString value)
        {
            // A null input gives null, not an empty string.
            if (value == null)
            {
                return null;
            }

            // Copies the secret into unmanaged memory. The finally block zeroes and frees that
            // copy even if the conversion throws, but the returned managed string remains in
            // memory.
            IntPtr pointer = Marshal.SecureStringToBSTR(value);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(pointer);
            }
        }

        /// <summary>
        /// Calculates the strength of a given <see cref="SecureString"/> password.
        /// </summary>
        /// <param name="securePassword">
        /// A <see cref="SecureString"/> representing a password to have its strength calculated.
        /// </param>
        /// <returns>
        /// A valid <see cref="PasswordStrength"/> enum value referring to the strength of the
        /// <c>password</c> parameter.
        /// </returns>
        public static PasswordStrength CalculatePasswordStrength(SecureString securePassword)
        {
            // The sentinel -1 marks a null or empty password. Real scores are never negative.
            double averageStrength = -1;
            string password = DecodeSecureString(securePassword);
            if (!string.IsNullOrEmpty(password))
            {
                double length = 0;
                // Passwords shorter than 7 chars get no length score. For example, 10 chars gives
                // (3/7)*0.6+0.4 = 0.657, and 14 or more gives 1.0.
                if (password.Length >= 7)
                {
                    // Get length strength between 0.4 and 1. Max is given with 14 chars or more.
                    length = ((Math.Min(password.Length - 7, 7) / 7.0) * 0.6) + 0.4;
                }

                bool containsNumber = false;
                bool containsLetter = false;
                bool containsOther = false;
                foreach (char letter in password)
                {
                    // Every char counts as exactly one of digit, letter or other, so spaces and
                    // symbols fall under other.
                    if (char.IsDigit(letter))
                    {
                        containsNumber = true;
                    }
                    else if (char.IsLetter(letter))
                    {
                        containsLetter = true;
                    }
                    else
                    {
                        containsOther = true;
                    }
                }

                // 0.32 for contained the respective technique needed for a strong password
                double characters = 0.0;
                if (containsNumber)
                {
                    characters += 0.32;
                }

                if (containsLetter)
                {
                    characters += 0.32;
                }

                if (containsOther)
                {
                    characters += 0.32;
                }

                // For example, 8 chars with letters and digits gives length 0.486 and characters
                // 0.64, averaging 0.563, which is Moderate. All three classes at 14 chars give
                // (1+0.96)/2 = 0.98.
                averageStrength = (length + characters) / 2.0;
            }

            PasswordStrength strength;
            // Exact comparison is fine here because -1 is only ever assigned, never computed.
            if (-1 == averageStrength)
            {
                // No password        
                strength = PasswordStrength.None;
            }
            else if (averageStrength < 0.3)
            {
                strength = PasswordStrength.Weak;
            }
            else if (averageStrength < 0.6)
            {
                strength = PasswordStrength.Moderate;
            }
            else
            {
                strength = PasswordStrength.Strong;
            }

            return strength;
        }

        /// <summary>
        /// Compares two <see cref="SecureString"/> values successfully.
        /// </summary>
        /// <param name="firstSecure">
        /// The first <see cref="SecureString"/> value.
        /// </param>
        /// <param name="secondSecure">
        /// The second <see cref="SecureString"/> value.
        /// </param>
        /// <returns>
        /// A boolean value referring to whether the two specified <see cref="SecureString"/> objects are
        /// equal.
        /// </returns>
        public static bool Compare(SecureString firstSecure, SecureString secondSecure)
        {
            // Both secrets are decoded to plain strings, and two nulls compare equal.
            string first = DecodeSecureString(firstSecure);
            string second = DecodeSecureString(secondSecure);
            return first == second;
        }
    }
}
