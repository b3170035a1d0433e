namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// Maps namespace indexes to namespace URIs; given by the library's caller.
    /// </summary>
    public interface INamespaceManager
    {
        /// <summary>
        /// Returns the URI of the namespace at the index.
        /// </summary>
        string GetNamespaceUri(ushort namespaceIndex);

        /// <summary>
        /// Returns the index of the URI, appending it when not known yet.
        /// </summary>
        ushort GetOrAppendNamespaceIndex(string namespaceUri);
    }
}
