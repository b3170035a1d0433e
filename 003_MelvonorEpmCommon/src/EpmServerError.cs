/*
 * Error categories reported by the server, with Undefined as the zero default.
 */
namespace Melvonor.Epm.Common
{
    public enum EpmServerError
    {
        Undefined = 0,

        InvalidArgument = 1,

        DatabaseDisconnected = 2,

        NotImplemented = 3,

        InternalError = 4,

        BadConfiguration = 5,
    }
}
