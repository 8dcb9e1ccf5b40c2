// Stand-in for the MSHTML interop assembly, which is Windows-only and not served by NuGet: the two
// types that FormMain reads the page height and scroll offset through, over the stand-in page view
// in stubs/WebBrowser.cs.
namespace mshtml
{
    public interface IHTMLElement2
    {
        int scrollHeight { get; }
        int scrollTop { get; }
    }

    public class HTMLDocument
    {
        public HTMLDocument(object documentElement)
        {
            this.documentElement = documentElement;
        }

        public object documentElement { get; private set; }
    }
}
