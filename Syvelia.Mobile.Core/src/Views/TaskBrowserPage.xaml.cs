/*
 * Xamarin.Forms page that builds its XAML layout, then binds it to its own new view model.
 */
using Xamarin.Forms;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Views
{
    public partial class TaskBrowserPage : ContentPage
    {
        public TaskBrowserPage()
        {
            InitializeComponent();
            // Each page gets a fresh view model, so pages share no state.
            BindingContext = new TaskBrowserViewModel();
        }
    }
}
