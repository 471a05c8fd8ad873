using System;
using Syvelia.Mobile.Core.Extensions;
using Syvelia.Mobile.Core.ModalViews;
using Syvelia.Mobile.Core.Services.RestServices;
using Syvelia.Mobile.Core.ViewModels;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArchiveOrderSearchPage : ContentPage
    {
        public ArchiveOrderSearchPage()
        {
            this.InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The cast throws InvalidCastException if BindingContext is not an
            // ArchiveOrderSearchViewModel; a null BindingContext passes the cast and fails at the
            // call below.
            ArchiveOrderSearchViewModel viewModel = (ArchiveOrderSearchViewModel)BindingContext;
            // Queued rather than awaited, so OnAppearing returns before loading finishes and load
            // exceptions surface on the main thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await viewModel.OnApearingAsync();
            });
        }
    }
}
