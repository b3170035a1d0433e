/*
 * Holds the EpmNodesError outcome of one delete request; the parameterless constructor leaves it
 * at the enum's default value, and the private field is serialized directly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class DeleteNodesResult
    {
        [DataMember]
        private EpmNodesError m_error;
        public DeleteNodesResult()
        {
        }
        public DeleteNodesResult(EpmNodesError error)
        {
            this.m_error = error;
        }

        public EpmNodesError Error
        {
            get { return this.m_error; }
        }
    }
}
