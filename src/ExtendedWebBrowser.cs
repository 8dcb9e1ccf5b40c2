using System.Windows.Forms;

namespace Ralnetra.HtmlDiff
{
    /// <summary>
    /// The page view of each side.
    /// </summary>
    public class ExtendedWebBrowser : WebBrowser
    {
        /// <summary>
        /// Keeps script error dialogs from showing.
        /// </summary>
        public bool Silent
        {
            get { return ScriptErrorsSuppressed; }
            set { ScriptErrorsSuppressed = value; }
        }
    }
}
