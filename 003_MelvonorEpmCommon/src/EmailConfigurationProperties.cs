/*
 * Holds the numeric ids of the email configuration properties. The ids are not consecutive (356
 * jumps to 361 and then to 375), so each must be taken by name.
 */
namespace Melvonor.Epm.Common
{
    /// <summary>
    /// EPM Email Configuration properties numeric ids.
    /// </summary>
    public static class EmailConfigurationProperties
    {
        public const int Username = 352;
        public const int Password = 353;
        public const int SenderEmail = 354;
        public const int ServerAddress = 355;
        public const int ServerPort = 356;
        public const int EnableSsl = 361;
        public const int RetryCount = 375;
        public const int SenderName = 383;
    }
}
