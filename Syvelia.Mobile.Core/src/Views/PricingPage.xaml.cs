/*
 * Code-behind for a pricing page where the user picks a customer with an AutoSuggestBox fed by the
 * view model's customer list. Focusing the box loads every customer. Typing filters them by name.
 * Picking a suggestion writes its name into the box and moves focus. Submitting stores the chosen
 * customer on the view model. The vm field is assigned only in the focus handler, so submission
 * depends on focus having happened first.
 */
using dotMorten.Xamarin.Forms;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.ViewModels;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PricingPage : ContentPage
    {
        PricingViewModel vm;

        public PricingPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var viewModel = (PricingViewModel)BindingContext;
            // The async work is posted, not awaited, so OnAppearing returns before it finishes.
            MainThread.BeginInvokeOnMainThread(async () => await viewModel.OnApearingAsync());
        }

        private void AutoSuggestBox_SuggestionChosen(object sender, AutoSuggestBoxSuggestionChosenEventArgs e)
        {
            (sender as AutoSuggestBox).Text = ((CustomerListModel)e.SelectedItem).Name;
            typeaheadplaceholder.Focus();
        }

        private void AutoSuggestBox_Focused(object sender, FocusEventArgs e)
        {
            vm = (PricingViewModel)BindingContext;
            AutoSuggestBox autoSuggestBox = sender as AutoSuggestBox;
            autoSuggestBox.ItemsSource = vm.Customers;
            autoSuggestBox.PlaceholderText = "";
            autoSuggestBox.DisplayMemberPath = "Name";
        }

        private void AutoSuggestBox_QuerySubmitted(object sender, AutoSuggestBoxQuerySubmittedEventArgs e)
        {
            if (e.ChosenSuggestion != null)
            {
                vm.SelectedCustomer = (CustomerListModel)e.ChosenSuggestion;
            }
        }

        private void AutoSuggestBox_TextChanged(object sender, AutoSuggestBoxTextChangedEventArgs e)
        {
            var vm = (PricingViewModel)BindingContext;
            // Text set in code, as in the suggestion handler, skips refiltering. Typing " Ac "
            // trims and lowercases to "ac", which matches a customer named "ACME".
            if (e.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
            {
                (sender as AutoSuggestBox).ItemsSource = vm.Customers.Where(t => t.Name.ToLower().Contains((sender as AutoSuggestBox).Text.ToLower().Trim())).ToList();
            }
        }
    }
}
