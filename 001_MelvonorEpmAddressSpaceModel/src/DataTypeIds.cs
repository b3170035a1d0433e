namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Some data type identifiers referenced by the SDK.
    /// </summary>
    public static class DataTypeIds
    {
        /// <summary>
        /// The Argument DataType.
        /// </summary>
        public static readonly NodeIdentifier Argument = new NodeIdentifier(296u, (ushort)0);
    }
}
