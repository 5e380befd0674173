using System.Text;

namespace Infragistics.Controls.Authentication.strings
{
    /// <summary>
    /// Represents localized strings.
    /// </summary>
    public class XamAccessControlLocalizedStrings
    {
        /// <summary>
        /// Gets the localized "connecting to" text.
        /// </summary>
        public string ConnectingTo { get { return SRAC.GetString("ConnectingTo"); } }
    }
}
