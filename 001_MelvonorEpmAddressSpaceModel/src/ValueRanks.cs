namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Value rank constants.
    /// </summary>
    public static class ValueRanks
    {
        /// <summary>
        /// The value is a scalar.
        /// </summary>
        public const int Scalar = -1;
    }
}
