namespace Melvonor.Epm.Common.EpmPropertyIds
{
    /// <summary>
    /// Property ids of the email settings. The type of each value is given in the comment on its
    /// line.
    /// </summary>
    public static class EmailConfiguration
    {
        /// The username part of the credential to be used to logon to the email server.
        public const int Username = 1; // string

        /// The password part of the credential to be used to logon to the email server.
        public const int Password = 2; // string

        /// The sender's email address.
        public const int SenderEmail = 3; // string

        /// The name or ip address of the email server.
        public const int ServerAddress = 4; // string

        /// The listening port of the email server.
        public const int ServerPort = 5; // uint

        /// Indicates if Epm should use SSL to talk to the email server.
        public const int EnableSsl = 6; // bool

        /// The maximum number of tries after which an email should be put back on the queue.
        public const int RetryCount = 7; // uint

        /// The sender's name to be displayed.
        public const int SenderName = 8; // string
    }
}
