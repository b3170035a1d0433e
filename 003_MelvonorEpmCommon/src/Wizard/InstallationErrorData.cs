using System;

namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// error data for a wizard
    /// </summary>
    public class InstallationErrorData : ErrorData
    {
        /// <summary>
        /// get the Step value for given InstallationErrorData CommandName
        /// </summary>
        public int Step { get; private set; }

        /// <summary>
        /// get the Exception object value for given InstallationErrorData Error
        /// </summary>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Initializes a new instance of InstallationErrorData
        /// </summary>
        /// <param name="step">Represents a step for a given installation</param>
        /// <param name="exception">An exception applicable to the given step/error</param>
        public InstallationErrorData(int step, Exception exception)
            : base("", GetDetailsMessage(exception))
        {
            Exception = exception;
            Step = step;
        }

        private static string GetDetailsMessage(Exception ex)
        {
            // Message and stack trace on separate lines. Only the first inner exception is
            // appended; deeper ones are dropped.
            string details = ex.Message + "\n" + ex.StackTrace;
            Exception innerException = ex.InnerException;
            if (innerException != null)
            {
                details = details + "\n" + innerException.Message + "\n" + innerException.StackTrace;
            }

            return details;
        }
    }
}
