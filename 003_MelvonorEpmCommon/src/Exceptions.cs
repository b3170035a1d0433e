/*
 * Defines two serializable exceptions: one for failures loading local settings and one for engine
 * failures. EpmEngineException carries an EpmEngineError code. Binary serialization writes that
 * code as an int under the key "Error" in GetObjectData and reads it back in the protected
 * constructor. Its Message falls back to the code's name when no text was given.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Holds no state of its own: every constructor forwards to Exception, and GetObjectData only
    /// defers to the base.
    /// </summary>
    [Serializable]
    public class LoadLocalSettingsException : Exception
    {
        public LoadLocalSettingsException()
        {
        }
        public LoadLocalSettingsException(string message)
            : base(message) { }

        public LoadLocalSettingsException(string message, Exception innerException)
            : base(message, innerException) { }

        protected LoadLocalSettingsException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }

    [Serializable]
    public class EpmEngineException : Exception
    {
        /// <summary>
        /// Enum code reported by both Error (as an int) and EpmEngineError; it is also the fallback
        /// text for Message.
        /// </summary>
        private EpmEngineError m_error;

        /// <summary>
        /// Passes an empty message on purpose, so the Message override reports the error code's
        /// enum name instead.
        /// </summary>
        public EpmEngineException(EpmEngineError error)
            : base(string.Empty)
        {
            m_error = error;
        }

        public EpmEngineException(string message, EpmEngineError error)
            :base(message)
        {
            m_error = error;
        }

        /// <summary>
        /// These constructors leave m_error at the enum's default, the value whose underlying
        /// number is zero.
        /// </summary>
        public EpmEngineException(){}
        public EpmEngineException(string message) : base(message) { }
        public EpmEngineException(string message, Exception innerException)
            : base(message, innerException) { }
        protected EpmEngineException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Must use the same key and int type that GetObjectData writes; a missing "Error"
            // entry makes GetInt32 throw SerializationException.
            m_error = (EpmEngineError)info.GetInt32("Error");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Error", (int)m_error);
        }

        public int Error
        {
            get{ return (int)m_error; }
        }

        public override string Message
        {
            get
            {
                // A null or empty base message, as produced by the error-only constructor, yields
                // m_error.ToString() instead.
                if (String.IsNullOrEmpty(base.Message))
                {
                    return m_error.ToString();
                }
                else
                {
                    return base.Message;
                }
            }
        }

        public EpmEngineError EpmEngineError
        {
            get { return m_error; }
            set { m_error = value; }
        }
    }
}
