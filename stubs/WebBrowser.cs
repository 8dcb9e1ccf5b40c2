// Stand-in for the page engine behind System.Windows.Forms.WebBrowser, which Mono does not have.
// It renders nothing: it shows the page's HTML as plain text in a view that scrolls, and gives the
// members that FormMain and ExtendedWebBrowser call. Being in the program's namespace, it is the
// base of ExtendedWebBrowser in this build.
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetra.HtmlDiff
{
    public class WebBrowser : Panel, mshtml.IHTMLElement2
    {
        private readonly Label view = new Label { AutoSize = true, UseMnemonic = false };
        private string documentText = "";

        public WebBrowser()
        {
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Controls.Add(view);
        }

        public string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? "";
                view.Text = documentText;
                AutoScrollPosition = Point.Empty;
                Document = new HtmlDocument(this);
                ReadyState = WebBrowserReadyState.Complete;
            }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public WebBrowserReadyState ReadyState { get; private set; }

        public bool ScriptErrorsSuppressed { get; set; }

        public HtmlDocument Document { get; private set; }

        int mshtml.IHTMLElement2.scrollHeight
        {
            get { return view.Height; }
        }

        int mshtml.IHTMLElement2.scrollTop
        {
            get { return -AutoScrollPosition.Y; }
        }

        public class HtmlDocument
        {
            public HtmlDocument(WebBrowser browser)
            {
                DomDocument = new mshtml.HTMLDocument(browser);
                Window = new HtmlWindow(browser);
            }

            public object DomDocument { get; private set; }
            public HtmlWindow Window { get; private set; }
        }

        public class HtmlWindow
        {
            private readonly WebBrowser browser;

            public HtmlWindow(WebBrowser browser)
            {
                this.browser = browser;
            }

            public void ScrollTo(int x, int y)
            {
                browser.AutoScrollPosition = new Point(x, y);
            }
        }
    }
}
