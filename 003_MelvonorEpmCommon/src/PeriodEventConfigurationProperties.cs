namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Property Ids for instances of PeriodicEventConfigurationType.
    /// </summary>
    public static class PeriodEventConfigurationProperties
    {
        /// <summary>
        /// Property ids for a periodic event's period and its optional start time.
        /// </summary>
        public const int Period = 441;

        /// <summary>
        /// StartDateTime is used only when this flag is set.
        /// </summary>
        public const int UseStartDateTime = 442;

        public const int StartDateTime = 443;
    }
}
