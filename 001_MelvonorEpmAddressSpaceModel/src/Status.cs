using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    #region Public Struct

    /// <summary>
    /// Internal definition of a Status-Code.
    /// </summary>
    #pragma warning disable 1591
    [Serializable]
    [DataContract(Name = "Status")]
    public struct Status : IEquatable<Status>
    {

        /// <summary>
        /// Equality and hashing use only the code and ignore Message. Two statuses with the same
        /// code and different messages are equal.
        /// </summary>
        [DataMember(Name = "Code", Order = 0)]
        private UInt32 m_code;
        [DataMember(Name = "Message", Order = 1)]
        private String m_message;

        public Status(UInt32 code)
        {
            this.m_code = code;
            // default(Status) skips this constructor and leaves Message null.
            this.m_message = String.Empty;
        }

        public override int GetHashCode()
        {
            return m_code.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            if (obj is Status)
            {
                Status status = (Status)obj;
                return this.Equals(status);
            }
            return false;
        }

        public static bool operator ==(Status status1, Status status2)
        {
            return status1.Equals(status2);
        }

        public static bool operator !=(Status status1, Status status2)
        {
            return !status1.Equals(status2);
        }

        /// <summary>
        /// Any uint converts implicitly with an empty message, so a numeric code can be compared
        /// with a Status directly.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static implicit operator Status(UInt32 code)
        {
            return new Status(code);
        }

        public bool Equals(Status other)
        {
            return this.Code == other.Code;
        }

        /// <summary>
        /// Gets the code associated with the StatusCode.
        /// </summary>
        public UInt32 Code { get { return m_code; } }

        /// <summary>
        /// Gets or sets the text description for the code. Normally set to the SymbolicId of the StatusCode's name.
        /// </summary>
        public String Message { get { return m_message; } set { m_message = value; } }

        /// <summary>
        /// Returns the good status (code 0).
        /// </summary>
        public static Status Good
        {
            get { return s_good; }
        }

        private static Status s_good = new Status(0u);

        public static readonly Status BadAttributeIdInvalid = new Status(0x80350000u);
        public static readonly Status BadBrowseNameDuplicated = new Status(0x80610000u);
        public static readonly Status BadDuplicateReferenceNotAllowed = new Status(0x80660000u);
        public static readonly Status BadHistoryOperationUnsupported = new Status(0x80720000u);
        public static readonly Status BadInvalidArgument = new Status(0x80AB0000u);
        public static readonly Status BadEventIdUnknown = new Status(0x809A0000u);
        public static readonly Status BadConditionBranchAlreadyAcked = new Status(0x80CF0000u);
        public static readonly Status BadConditionBranchAlreadyConfirmed = new Status(0x80D00000u);

        /// <summary>
        /// Returns true if the top two bits represent the good severity.
        /// </summary>
        /// <returns>True if the top two bits represent the good severity.</returns>
        public static bool IsGood(Status code)
        {
            // Severity is held in bits 31-30: both clear is good, bit 30 is uncertain, bit 31 is
            // bad. Any code with both clear is good, for example 0x00010000, yet only code 0
            // equals Good.
            return ((code.m_code & 0xC0000000) == 0x00000000);
        }

        /// <summary>
        /// Returns true if the top two bits represent either the uncertain or bad severities.
        /// </summary>
        /// <returns>True if the top two bits represent either the uncertain or bad severities.</returns>
        public static bool IsNotGood(Status code)
        {
            return ((code.m_code & 0xC0000000) != 0x00000000);
        }

        /// <summary>
        /// Returns true if the uncertain severity bit is set.
        /// </summary>
        /// <returns>True if the uncertain severity bit is set.</returns>
        public static bool IsUncertain(Status code)
        {
            // Only bit 30 is tested, so 0xC0000000 counts as both uncertain and bad.
            return ((code.m_code & 0x40000000) == 0x40000000);
        }

        /// <summary>
        /// Returns false if the uncertain severity bit is set.
        /// </summary>
        /// <returns>False if the uncertain severity bit is set.</returns>
        public static bool IsNotUncertain(Status code)
        {
            return ((code.m_code & 0x40000000) != 0x40000000);
        }

        /// <summary>
        /// Returns true if the top bit represents the bad severity.
        /// </summary>
        /// <returns>True if the top bit represents the bad severity.</returns>
        public static bool IsBad(Status code)
        {
            return ((code.m_code & 0x80000000) == 0x80000000);
        }

        /// <summary>
        /// Returns true if the top bit does not represent the bad severity.
        /// </summary>
        /// <returns>True if the top bit does not represent the bad severity.</returns>
        public static bool IsNotBad(Status code)
        {
            return ((code.m_code & 0x80000000) != 0x80000000);
        }
    }
    #endregion
}
