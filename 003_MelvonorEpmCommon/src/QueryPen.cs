/*
 * Pairs a tag's node id with a color name, serialized through the private fields. Unlike the
 * request and result types, both properties have public setters, and nothing checks the values, so
 * a null color name is stored as given.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melvonor.Epm.Common
{
    [DataContract]
    [Serializable]
    public class QueryPen
    {
        [DataMember]
        private EpmNodeId m_tagIdentity;
        [DataMember]
        private string m_colorName;

        public QueryPen()
        {
        }

        public QueryPen(EpmNodeId tagIdentity, string color)
        {
            TagIdentity = tagIdentity;
            ColorName = color;
        }

        public EpmNodeId TagIdentity
        {
            get { return this.m_tagIdentity; }
            set { this.m_tagIdentity = value; }
        }

        public string ColorName
        {
            get { return this.m_colorName; }
            set { this.m_colorName = value; }
        }
    }
}
