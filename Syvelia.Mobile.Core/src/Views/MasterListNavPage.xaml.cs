/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled ahead of time; it adds no logic.
 */
using Syvelia.Mobile.Core.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterListNavPage : ContentPage
    {
        public MasterListNavPage()
        {
            // Builds the controls declared in the page's XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
