namespace Melvonor.Epm.Common
{
    /// <summary>
    /// Defines the several options to browse the Address Space where the key is the object.
    /// </summary>
    public enum EpmBrowseDirection
    {
        /// <summary>
        /// Browse the Address Space forward trough all links
        /// that the object refers.
        /// </summary>
        Forward,

        /// <summary>
        /// Browse the Address Space Inverse, looking for all
        /// objects that refers the key object.
        /// </summary>
        Inverse,

        /// <summary>
        /// Browse the Address Space in both ways looking for all objects that
        /// refers or are referred to the key object.
        /// </summary>
        Both,
    }
}
