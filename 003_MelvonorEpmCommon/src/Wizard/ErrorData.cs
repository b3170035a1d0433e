namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// Data that describes errors and events
    /// </summary>
    public class ErrorData
    {
        /// <summary>
        /// Constructs a new instance of ErrorData
        /// </summary>
        /// <param name="errorMessage">message representing a specific error</param>
        /// <param name="errorDetails">details about the given error</param>
        public ErrorData(string errorMessage, string errorDetails)
        {
            // Both values are public and settable, so later code may replace them.
            this.Message = errorMessage;
            this.Details = errorDetails;
        }

        /// <summary>
        /// Message representing a specific error
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// details related to the error that occured
        /// </summary>
        public string Details { get; set; }
    }
}
