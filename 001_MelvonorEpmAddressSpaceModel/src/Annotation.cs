/*
 * Holds one timestamped note with its message text and user name. The three private fields are
 * serialized in the order AnnotationTime, Message, UserName.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    [DataContract(Name = "Annotation")]
    public class Annotation
    {
        [DataMember(Name = "AnnotationTime", Order = 0)]
        private DateTime m_annotationTime;

        [DataMember(Name = "Message", Order = 1)]
        private string m_message;

        [DataMember(Name = "UserName", Order = 2)]
        private string m_userName;

        #region Constructors
        /// <summary>
        /// Leaves the message and user name null and the time at DateTime's default value. The
        /// other constructors instead default missing strings to String.Empty.
        /// </summary>
        public Annotation()
        {
        }

        public Annotation(DateTime annotationTime) : this(annotationTime, String.Empty, String.Empty)
        {
        }

        public Annotation(DateTime annotationTime, string message) : this(annotationTime, message, String.Empty)
        {
        }

        /// <summary>
        /// Stores the values exactly as given; no null checks are made, so a null message or user
        /// name is kept.
        /// </summary>
        public Annotation(DateTime annotationTime, string message, string userName)
        {
            m_annotationTime = annotationTime;
            m_message = message;
            m_userName = userName;
        }
        #endregion

        #region Public Properties
        public DateTime AnnotationTime
        {
            get
            {
                return m_annotationTime;
            }
            set
            {
                m_annotationTime = value;
            }
        }

        public string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
            }
        }

        public string UserName
        {
            get
            {
                return m_userName;
            }
            set
            {
                m_userName = value;
            }
        }
        #endregion
    }
}
