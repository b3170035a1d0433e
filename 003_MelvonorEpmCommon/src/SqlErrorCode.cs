namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Stores SQL error codes for directly accessing ODBC API.
    /// </summary>
    public enum SqlErrorCode
    {
        /// <summary>
        /// The negative values are not server error numbers; they stand for conditions that are not
        /// reported as numbered errors. Positive values are error numbers returned by the server.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Negative so that it cannot collide with any positive server error number.
        /// </summary>
        SqlInvalidDiskSize = -1,

        /// <summary>
        /// Kept separate from the positive codes so that callers can tell a client-side timeout
        /// apart from a server error.
        /// </summary>
        SqlTimeoutExpired = -2,

        /// <summary>
        /// Invalid object name SQL error.
        /// </summary>
        SqlInvalidObjectName = 208,

        /// <summary>
        /// Permission denied SQL error.
        /// </summary>
        SqlPermissionDenied = 229,

        /// <summary>
        /// Statement in conflict with a FOREIGN KEY constraint.
        /// </summary>
        SqlForeignKeyViolation = 547,

        /// <summary>
        /// Database that you specified not found.
        /// </summary>
        SqlDatabaseInexistent = 911,

        /// <summary>
        /// Can not create a file when that file group is full.
        /// </summary>
        SqlFileGroupFull = 1101,

        /// <summary>
        /// A file group has run out of space. Create space by dropping objects in the file group, adding files to the file group, or setting autogrow on for existing files in the file group.
        /// </summary>
        SqlCannotAllocateSpace = 1105,

        /// <summary>
        /// Creating or altering index failed because the resulting row would be bigger than 900 bytes, which is the maximum index row size.
        /// </summary>
        SqlIndexEntryTooBig = 1946,

        /// <summary>
        /// Cannot insert duplicate key row in object with unique index.
        /// </summary>
        SqlUniqueIndexViolation = 2601,

        /// <summary>
        /// Attempt to insert duplicate key in object.
        /// </summary>
        SqlPrimaryKeyViolation = 2627,

        /// <summary>
        /// Error shown when trying to create file in compressed folder
        /// </summary>
        SqlFileIsCompressed = 5118,

        /// <summary>
        /// Cannot find the object "%.*ls", because it does not exist or you do not have permission.
        /// This error occurs when the caller specifies a credential and assembly with EXTERNAL_ACCESS
        /// or UNSAFE permission set and the appropriate code access policy does not exist.
        /// </summary>
        SqlSecurityException = 6522,

        /// <summary>
        /// First parameter used in the CREATE statement doesn't exist.
        /// </summary>
        SqlObjectDoesNotExists = 14262,

        /// <summary>
        /// Path includes empty string.
        /// </summary>
        SqlIncorrectFileNameSyntax = 22048,
    }
}
