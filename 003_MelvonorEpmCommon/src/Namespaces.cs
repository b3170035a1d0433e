/*
 * Holds namespace URI strings as constants in two sealed classes whose private constructors stop
 * them from being instantiated.
 */
namespace Melvonor.Epm.Common
{

    public sealed class OpcUANamespaces
    {
        public const string OpcUA = "http://opcfoundation.org/UA/";

        private OpcUANamespaces()
        { }
    }

    public sealed class EpmNamespaces
    {
        public const string EpmXsd = "http://plantvendor.example/EPM/2013/05/Types.xsd";

        private EpmNamespaces()
        { }
    }
}
