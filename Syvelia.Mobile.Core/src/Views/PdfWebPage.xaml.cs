/*
 * Shows a read-only PDF viewer whose annotations, bookmark navigation and toolbar are turned off,
 * and hands the page's appearing work to its view model.
 */
using Newtonsoft.Json;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PdfWebPage : ContentPage
    {
        public PdfWebPage()
        {
            InitializeComponent();
            this.pdfViewerControl.AnnotationSettings.IsLocked = true;
            this.pdfViewerControl.BookmarkNavigationEnabled = false;
            this.pdfViewerControl.IsToolbarVisible = false;
           
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // The direct cast throws if the binding context is another type.
            var vm = (ViewModels.PdfWebViewModel)this.BindingContext;
            // The queued work is not awaited, so OnAppearing returns before the view model's call
            // completes.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await vm.OnApearingAsync();
            });

        }

        private void Button_Clicked(object sender, EventArgs e)
        {

        }
    }
}
