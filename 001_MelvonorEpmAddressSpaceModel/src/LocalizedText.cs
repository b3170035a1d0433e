/*
 * Wraps a single text string that data contract serialization carries as Text. Equality and
 * hashing use that string alone, so two instances with the same text compare equal and hash alike.
 * A plain string converts implicitly into a new instance.
 */
using System;
using System.Runtime.Serialization;

namespace Melvonor.Epm.AddressSpaceModel
{
    /// <summary>
    /// A human readable text.
    /// </summary>
    [DataContract(Name = "LocalizedText")]
    public class LocalizedText : IEquatable<LocalizedText>
    {
        private static readonly LocalizedText s_null = new LocalizedText();

        [DataMember(Name = "Text", Order = 0)]
        private string m_text;

        public LocalizedText()
        {
        }

        public LocalizedText(string text)
        {
            m_text = text;
        }

        /// <summary>
        /// The one shared empty text.
        /// </summary>
        public static LocalizedText Null { get { return s_null; } }

        public string Text { get { return m_text; } set { m_text = value; } }

        public static implicit operator LocalizedText(string text)
        {
            return new LocalizedText(text);
        }

        public bool Equals(LocalizedText other)
        {
            // A null other gives false, while two instances whose texts are both null compare
            // equal.
            return !ReferenceEquals(other, null) && m_text == other.m_text;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LocalizedText);
        }

        public override int GetHashCode()
        {
            return m_text == null ? 0 : m_text.GetHashCode();
        }

        public override string ToString()
        {
            return m_text;
        }
    }
}
