using System;
using dotMorten.Xamarin.Forms;
using Xamarin.Essentials;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.ViewModels;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfAutoComplete.XForms;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerAccountDetailPage : ContentPage
    {
        private CustomerAccountDetailViewModel vm;

        public CustomerAccountDetailPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var viewModel = (CustomerAccountDetailViewModel)BindingContext;
            // Loading is posted to the main thread and not awaited, so OnAppearing returns before
            // the data is loaded and an exception inside it does not reach this method.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await viewModel.OnApearingAsync();
            });
        }

        private void AutoSuggestBox_TextChanged(AutoSuggestBox sender,
            AutoSuggestBoxTextChangedEventArgs e)
        {
            var viewModel = (CustomerAccountDetailViewModel)BindingContext;
            //We only want to get results when it was a user typing
            //Otherwise we want to just set the list to the full list
            //and the user can select whatever item they want
            if (e.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
            {
                // Case-insensitive substring match on trimmed input, so the single space put in on
                // focus matches every name. A customer with a null Name, or a null Text, would
                // throw here.
                sender.ItemsSource = viewModel.Customers.Where(t => t.Name.ToLower().Contains(sender.Text.ToLower().Trim())).ToList();
            }
            else if (sender.Text == " " && e.Reason == AutoSuggestionBoxTextChangeReason.ProgrammaticChange)
            {
                sender.ItemsSource = viewModel.Customers;
            }
        }

        /// <summary>
        /// Casts assume every suggestion is a CustomerListModel, which holds while ItemsSource is
        /// only ever filled from Customers.
        /// </summary>
        private void AutoSuggestBox_SuggestionChosen(object sender, 
            AutoSuggestBoxSuggestionChosenEventArgs e)
        {
            //Set the TextBox Text to the suggestion the user chose from the drop down list
            ((AutoSuggestBox)sender).Text = ((CustomerListModel)e.SelectedItem).Name;
            //This moves focus to another field so the suggested list is hidden.
            //Without this the list will be shown when the user returns to this control
            typeaheadplaceholder.Focus();
        }

        private void AutoSuggestBox_Focused(object sender, FocusEventArgs e)
        {
            //This event is triggered when this control gets focus.
            //In this case show the drop down
            vm = (CustomerAccountDetailViewModel)BindingContext;
            var autoSuggestBox = (AutoSuggestBox)sender;
            //Setting the text is a workaround since the keyboard doesn't appear if the field is empty.
            //Without this the suggestion list won't show up either.
            autoSuggestBox.ItemsSource = vm.Customers;
            autoSuggestBox.PlaceholderText = "";
            autoSuggestBox.DisplayMemberPath = "Name";
            // An empty box becomes a single space; the programmatic change this raises hits the "
            // " branch in TextChanged and restores the full list.
            autoSuggestBox.Text = autoSuggestBox.Text == "" ? " " : autoSuggestBox.Text;
        }

        private void AutoSuggestBox_QuerySubmitted(object sender,
            AutoSuggestBoxQuerySubmittedEventArgs e)
        {
            if(e.ChosenSuggestion != null)
            {
                // vm is set only in the Focused handler, so this relies on the box having had
                // focus before a query is submitted.
                vm.SelectedCustomer = (CustomerListModel)e.ChosenSuggestion;
            }
        }
    }
}
