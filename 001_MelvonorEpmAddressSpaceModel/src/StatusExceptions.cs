/*
 * Defines four exception types. Each is a StatusException bound to one fixed Status kept in a
 * static field. Each type offers the usual constructors (none, message, and message plus inner
 * exception), all passing that status to the base. A protected constructor supports [Serializable]
 * round trips.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    #region BadAttributeException

    /// <summary>
    /// Indicates the Id of an attribute is not valid.
    /// </summary>
    [Serializable]
    public class BadAttributeException : StatusException
    {
        /// <summary>
        /// Every public constructor passes this fixed status, so callers cannot choose a different
        /// code for this exception type.
        /// </summary>
        private static readonly Status s_status = Status.BadAttributeIdInvalid;

        /// <summary>
        /// Carries only the status, with no message text of its own.
        /// </summary>
        public BadAttributeException() : 
            base(s_status)
        { }

        public BadAttributeException(string message) 
            :
            base(message, s_status)
        { }

        public BadAttributeException(string message, Exception inner) :
            base(message, s_status, inner)
        { }
        
        /// <summary>
        /// Passes info and context straight to StatusException without s_status, so any status
        /// restored here depends on the base class's serialization handling.
        /// </summary>
        protected BadAttributeException(SerializationInfo info, StreamingContext context) : 
            base(info, context)
        { }
    }
    #endregion

    #region BadBrowseNameDuplicatedException
    /// <summary>
    /// Indicates an operation failed due to a duplicate browse name.
    /// </summary>
    [Serializable]
    public class BadBrowseNameDuplicatedException : StatusException
    {
        /// <summary>
        /// Fixed status for this type; all three public constructors pass it to the base.
        /// </summary>
        private static readonly Status s_status = Status.BadBrowseNameDuplicated;

        public BadBrowseNameDuplicatedException():
            base(s_status)
        {
        }

        public BadBrowseNameDuplicatedException(string message) : 
            base(message,s_status)
        { }

        public BadBrowseNameDuplicatedException(string message, Exception inner) :
            base(message, s_status, inner)
        { }

        /// <summary>
        /// Leaves restoring state entirely to the StatusException serialization constructor.
        /// </summary>
        protected BadBrowseNameDuplicatedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
    #endregion

    #region BadDuplicateReferenceNotAllowed
    /// <summary>
    /// Indicates that a duplicate reference to another node has been detected.
    /// </summary>
    [Serializable]
    public class BadDuplicateReferenceNotAllowedException : StatusException
    {
        /// <summary>
        /// Fixed status for this type, used by each public constructor.
        /// </summary>
        private static readonly Status s_status = Status.BadDuplicateReferenceNotAllowed;

        public BadDuplicateReferenceNotAllowedException() :
            base(s_status)
        {
        }

        public BadDuplicateReferenceNotAllowedException(string message) : 
            base(message, s_status)
        { }

        public BadDuplicateReferenceNotAllowedException(string message, Exception inner) 
            :
            base(message, s_status, inner)
        { }

        /// <summary>
        /// Forwards serialization data unchanged to the base constructor.
        /// </summary>
        protected BadDuplicateReferenceNotAllowedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
    #endregion

    #region BadHistoryOperationUnsupported
    /// <summary>
    /// Indicates that the node does not support historical events e.g. EventNotifier is 0.
    /// </summary>
    [Serializable]
    public class BadHistoryOperationUnsupportedException : StatusException
    {
        /// <summary>
        /// Fixed status for this type, used by each public constructor.
        /// </summary>
        private static readonly Status s_status = Status.BadHistoryOperationUnsupported;

        public BadHistoryOperationUnsupportedException() :
            base(s_status)
        {
        }

        public BadHistoryOperationUnsupportedException(string message) :            
            base(message, s_status)
        { }

        public BadHistoryOperationUnsupportedException(string message, Exception inner) 
            :
            base(message, s_status, inner)
        { }

        /// <summary>
        /// Forwards serialization data unchanged to the base constructor.
        /// </summary>
        protected BadHistoryOperationUnsupportedException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
    #endregion
}
