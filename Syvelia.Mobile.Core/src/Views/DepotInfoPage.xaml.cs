/*
 * Lets the user search depots in an AutoSuggestBox and pick one into a page view model. When the
 * page appears, it awaits the view model's load on the main thread and then shows the selected
 * depot's name. Typing filters the depots, and choosing or submitting a suggestion puts its name
 * in the box. Only a submitted choice sets SelectedDepot.
 */
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DepotInfoPage : ContentPage
    {
        private DepotInfoViewModel _vm;

        /// <summary>
        /// Resolved on first access and then cached in _vm.
        /// </summary>
        public DepotInfoViewModel vm => _vm ?? (_vm = ViewModelLocator.Resolve<DepotInfoViewModel>());

        public DepotInfoPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            MainThread.BeginInvokeOnMainThread(async () =>
           {
               await vm.OnApearingAsync();

               // Runs only after the load completes, so the box shows whichever depot it selected,
               // or empty text if none.
               AutoSuggestBox.Text = vm?.SelectedDepot?.Name;

           });
        }

        private void AutoSuggestBox_TextChanged(dotMorten.Xamarin.Forms.AutoSuggestBox sender, dotMorten.Xamarin.Forms.AutoSuggestBoxTextChangedEventArgs e)
        {
            if (e.Reason == dotMorten.Xamarin.Forms.AutoSuggestionBoxTextChangeReason.UserInput)
            {
                // A user edit clears the current depot, so the detail labels stay empty until a
                // suggestion is chosen or submitted again.
                vm.SelectedDepot = null;
                sender.ItemsSource = null;

                // Matching is a case-insensitive substring test on the trimmed text, sorted by
                // name; for example, " ber" matches "Berlin".
                var suggestions = vm.Depots.Where(t => t.Name.ToLower().Contains(sender.Text.ToLower().Trim())).OrderBy(t => t.Name).ToList();
                sender.ItemsSource = suggestions;
            }
        }

        private void AutoSuggestBox_QuerySubmitted(dotMorten.Xamarin.Forms.AutoSuggestBox sender, dotMorten.Xamarin.Forms.AutoSuggestBoxQuerySubmittedEventArgs e)
        {
            if (e.ChosenSuggestion != null)
            {
                vm.SelectedDepot = (Models.DepotModel)e.ChosenSuggestion;
                AutoSuggestBox.Text = vm.SelectedDepot.Name;
            }
        }

        private void AutoSuggestBox_SuggestionChosen(dotMorten.Xamarin.Forms.AutoSuggestBox sender, dotMorten.Xamarin.Forms.AutoSuggestBoxSuggestionChosenEventArgs e)
        {
            // Single throws if no depot, or more than one, has the chosen Id.
            var selectedDepotName = vm.Depots.Single(t => t.Id == ((Models.DepotModel)e.SelectedItem).Id).Name;

            sender.Text = selectedDepotName;

            typeaheadplaceholder.Focus();
        }

        private void AutoSuggestBox_Focused(dotMorten.Xamarin.Forms.AutoSuggestBox sender, Xamarin.Forms.FocusEventArgs e)
        {
            // The full list is set only while ItemsSource is null, so a filtered list from typing
            // is kept when the box is focused again.
            if (sender.ItemsSource == null)
            {
                sender.ItemsSource = vm.Depots.OrderBy(t => t.Name).ToList();
                sender.PlaceholderText = "";
                sender.DisplayMemberPath = "Name";
            }
        }
    }
}
