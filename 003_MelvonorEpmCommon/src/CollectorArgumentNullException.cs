/*
 * Signals a null argument in a collector module, built on CollectorException so the error code and
 * its serialization come from the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.Common
{
    [Serializable]
    public class CollectorArgumentNullException : CollectorException
    {
        /// <summary>
        /// Builds a message naming the module and parameter and sets Error to
        /// CollectorError.InvalidArgument. Only this constructor and the (message, error) one set
        /// the code.
        /// </summary>
        public CollectorArgumentNullException(string moduleName, string parameterName)
            : base("Argument null exception in module " + moduleName + " for parameter: " + parameterName, CollectorError.InvalidArgument)
        {
        }

        public CollectorArgumentNullException()
        {
        }

        public CollectorArgumentNullException(string message) : base(message)
        {
        }

        public CollectorArgumentNullException(string message, CollectorError error) : base(message, error)
        {
        }

        public CollectorArgumentNullException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected CollectorArgumentNullException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Adds no data of its own; the base writes ErrorCode, and the protected constructor
        /// restores it through the base.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
