namespace Melvonor.Epm.Common
{
    using System;

    /// <summary>
    /// The possible errors encountered when reading a CSV file.
    /// </summary>
    [Flags]
    public enum CsvReaderErrors
    {
        /// <summary>
        /// No errors were found.
        /// </summary>
        None = 0,

        /// <summary>
        /// Errors were found in the CSV file. These errors should be presented as is.
        /// </summary>
        Error = 0x1,

        /// <summary>
        /// Some warnings were found in the CSV file. These warnings should be presented as is at the end of the
        /// process, before confirming the import of the read elements.
        /// </summary>
        Warning = 0x2,
    }
}
