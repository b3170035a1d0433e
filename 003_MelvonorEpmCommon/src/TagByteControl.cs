namespace Melvonor.Epm.Common
{
    /// <summary>
    /// The control byte of a compact tag value: the tag type, the width of the stored number and,
    /// for a bit, the value itself, which then takes no bytes of its own.
    /// </summary>
    public class TagByteControl
    {
        private TagType m_tagType;
        private bool m_value;
        private UsedByteCount m_valueUsedBytes;

        public TagType TagType
        {
            get { return m_tagType; }
            set { m_tagType = value; }
        }

        /// <summary>
        /// The value of a Bit tag.
        /// </summary>
        public bool Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// The width of an Int, UInt or DateTime value in the stream.
        /// </summary>
        public UsedByteCount ValueUsedBytes
        {
            get { return m_valueUsedBytes; }
            set { m_valueUsedBytes = value; }
        }
    }
}
