namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// The kind of identifier a NodeIdentifier holds. Encoded ids store it as one byte.
    /// </summary>
    public enum IdentifierType : byte
    {
        Numeric32 = 0,
        Numeric64 = 1,
        ObjectCombinedWithProperty = 2,
        String = 3,
        Guid = 4,
        ByteArray = 5
    }
}
