using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// The web view that shows a document (its Source); the platform renders PDF content in it.
    /// </summary>
    public class PdfWebView : WebView
    {
    }
}
