using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A service call refused with the given status.
    /// </summary>
    [Serializable]
    public class BadServiceResultException : StatusException
    {
        public BadServiceResultException(Status status) : base(status)
        {
        }

        protected BadServiceResultException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
