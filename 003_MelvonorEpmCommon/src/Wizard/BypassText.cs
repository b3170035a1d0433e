namespace Melvonor.Epm.Common.Wizard
{
    /// <summary>
    /// represents untranslated text used with setup pages
    /// </summary>
    public class BypassText  : ILocalizableText
    {
        /// <summary>
        /// Initializes a new instance of BypassText
        /// </summary>
        /// <param name="text">The text value for the given instance</param>
        public BypassText(string text)
        {
            Text = text;
        }

        /// <summary>
        /// text value for the given instance
        /// </summary>
        public string Text
        {
            get;
            private set;
        }

        /// <summary>
        /// Override ToString to return the text as this given instance
        /// </summary>
        /// <returns>The text value for this instance</returns>
        public override string ToString()
        {
            // Returns null if the text is null.
            return Text;
        }
    }
}
