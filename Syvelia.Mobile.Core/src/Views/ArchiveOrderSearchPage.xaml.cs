/*
 * Page whose order list gets its item template at construction and which starts its view model's
 * async appearing work each time it shows.
 */
using System;
using Syvelia.Mobile.Core.ViewModels;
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
            // LoadDataTemplate is called to build each row's content.
            ordersList.ItemTemplate = new DataTemplate(LoadDataTemplate);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext must already be an ArchiveOrderSearchViewModel, or this cast throws.
            ArchiveOrderSearchViewModel viewModel = (ArchiveOrderSearchViewModel)BindingContext;
            // Queued work lets OnAppearing return without awaiting the load.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await viewModel.OnApearingAsync();
            });
        }
    }
}
