namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Error type for informational messages.
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// When no error type is defined, "Error" is used as default.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Error messages should be used for problems that interrupts the execution of a behavior or command.
        /// </summary>
        Error = 1,

        /// <summary>
        /// Warning messages should be used for problems that might or might not prevent the execution of a behavior
        /// or command.
        /// </summary>
        Warning = 2
    }
}
