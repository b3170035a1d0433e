namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The status codes the values and the query engines use.
    /// </summary>
    public static class StatusCodes
    {
        public const uint GoodCode = 0x00000000;
        public const uint UncertainCode = 0x40000000;
        public const uint BadCode = 0x80000000;
        public const uint BadNoData = 0x809B0000;
        public const uint UncertainSubnormal = 0x40A40000;
        public const uint BadWaitingForInitialData = 0x80320000;
        public const uint BadTypeMismatch = 0x80740000;
    }
}
