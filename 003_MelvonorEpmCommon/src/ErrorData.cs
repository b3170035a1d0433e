/*
 * Describes one error as a data contract: an integer position, an integer error number and an
 * optional message, exposed through read-write properties.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
    [Serializable]
    [DataContract]
    public class ErrorData
    {
        /// <summary>
        /// The fields are not DataMembers; the properties form the contract.
        /// </summary>
        private int m_position;
        private int m_error;
        private string m_message;

        [DataMember]
        public int Position
        {
            get { return m_position; }
            set { m_position = value; }
        }
        [DataMember]
        public int Error
        {
            get { return m_error; }
            set { m_error = value; }
        }
        [DataMember]   
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        public ErrorData()
        {
        }

        /// <summary>
        /// Leaves Message null; the three-argument constructor is the one that sets text.
        /// </summary>
        public ErrorData(int position, int error)
        {
            m_position = position;
            m_error = error;
        }

        public ErrorData(int position, int error, string message)
        {
            m_position = position;
            m_error = error;
            m_message = message;
        }
    }
}
