/*
 * Exception carrying the BadInvalidArgument status, with an optional parameter name. GetObjectData
 * and the serialization constructor write and read that name under a fixed key, so it survives
 * serialization along with the base data.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.AddressSpaceModel
{
    [Serializable]
    public class BadInvalidArgumentException : StatusException
    {
        private static readonly Status s_status = Status.BadInvalidArgument;

        private const string ParameterNameProperty = "ParameterName";

        public BadInvalidArgumentException() : base(s_status)
        {
        }

        public BadInvalidArgumentException(string message) : base(message, s_status)
        {
        }

        /// <summary>
        /// This is the only public constructor that sets ParameterName; the others leave it null.
        /// </summary>
        public BadInvalidArgumentException(string message, string parameterName) : base(message, s_status)
        {
            ParameterName = parameterName;
        }

        public BadInvalidArgumentException(string message, Exception inner) : base(message, s_status, inner)
        {
        }

        /// <summary>
        /// Reads the key written by GetObjectData, so both must use ParameterNameProperty.
        /// </summary>
        protected BadInvalidArgumentException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ParameterName = info.GetString(ParameterNameProperty);
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first, then the parameter name under its own key.
            base.GetObjectData(info, context);
            info.AddValue(ParameterNameProperty, ParameterName);
        }

        public string ParameterName
        {
            get; private set;
        }
    }
}
