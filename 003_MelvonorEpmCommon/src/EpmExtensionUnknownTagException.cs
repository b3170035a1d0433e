using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The exception that is thrown when a content read from a file has been written with an unknown tag.
    /// </summary>
    [Serializable]
    public class EpmExtensionUnknownTagException : Exception
    {
        #region fields
        /// <summary>
        /// This key is shared by GetObjectData and the serialization constructor. Renaming it
        /// leaves earlier serialized instances unreadable.
        /// </summary>
        private const string ContentTagSerializationName = "ContentTagName";
        #endregion 

        #region constructors
        /// <summary>
        /// Initializes a new instance of the EpmExtensionUnknownTagException class.
        /// </summary>
        public EpmExtensionUnknownTagException()
        { }

        /// <summary>
        /// Initializes a new instance of the EpmExtensionUnknownTagException class with a specified tag which has been unknown when attempting to read a content.
        /// </summary>
        /// <param name="tagName">The unknown tag which cause this exception to be thrown.</param>
        public EpmExtensionUnknownTagException(string tagName)
            : this(tagName, String.Format(CultureInfo.InvariantCulture, "Unable to read content with tag '{0}'", tagName))
        { }

        /// <summary>
        /// Initializes a new instance of the EpmExtensionUnknownTagException class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public EpmExtensionUnknownTagException(string tagName, string message)
            : base(message)
        {
            // The message is used as given, so the tag appears in it only if the caller puts it
            // there. The single-argument constructor builds it with invariant culture, so a tag of
            // "x" gives "Unable to read content with tag 'x'".
            Tag = tagName;
        }

        /// <summary>
        /// Initializes a new instance of the EpmExtensionUnknownTagException class with a specified error message and a reference to the inner exception that is the cause of this exception.	
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public EpmExtensionUnknownTagException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Initializes a new instance of the EpmExtensionUnknownTagException class with a specified tag which has been unknown when attempting to read a content
        /// </summary>
        /// <param name="tagName"></param>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public EpmExtensionUnknownTagException(string tagName, string message, Exception innerException)
            : base(message, innerException)
        {
            Tag = tagName;
        }

        /// <summary>
        /// Initializes a new instance of the EpmExtensionUnknownTagException class with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">Contains contextual information about the source or destination.</param>
        protected EpmExtensionUnknownTagException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData, or deserialization throws a
            // SerializationException. A null Tag written there comes back as null.
            Tag = info.GetString(ContentTagSerializationName);
        }
        #endregion

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" />
        /// with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized 
        /// object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual 
        /// information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info" /> parameter is a null reference (
        /// <see langword="Nothing" /> in Visual Basic).</exception>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Tag is null when the instance came from the parameterless or the (message,
            // innerException) constructor, and that null is stored as is.
            info.AddValue(ContentTagSerializationName, Tag);
            // The base call still records the message, inner exception and stack trace. Without it
            // they would be lost when the exception is serialized.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Only the constructors set this, so it never changes after construction.
        /// </summary>
        public string Tag { get; private set; }
    }
}
