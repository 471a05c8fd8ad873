using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Views
{
    /// <summary>
    /// The navigation page the app wraps its detail and modal pages in.
    /// </summary>
    public class CustomNavigationPage : NavigationPage
    {
        public CustomNavigationPage(Page root) : base(root)
        {
        }
    }
}
