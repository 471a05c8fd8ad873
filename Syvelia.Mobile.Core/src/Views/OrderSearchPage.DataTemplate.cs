/*
 * Defines in code how a list item is drawn: each item becomes a two-column grid whose second
 * column shows a bold label bound to the item's DepotName.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syvelia.Mobile.Core.Models.Request;
using Xamarin.Forms.Internals;
using System.Net.Http;
using Newtonsoft.Json;
using Color = Xamarin.Forms.Color;
namespace Syvelia.Mobile.Core.Views
{
    public partial class OrderSearchPage :ContentPage
    {
        private async void InitializeDataTemplate() {
            // The factory runs once for each item the template creates, so every item gets its own
            // grid and label.
            DataTemplate itemDataTemplate = new DataTemplate (() => {
                Grid parentGrid = new Grid ();
                Grid.SetRow (parentGrid, 0);
                Grid.SetColumn (parentGrid, 0);
                parentGrid.RowSpacing = 0;
                parentGrid.ColumnSpacing = 10;
                parentGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
                // Column 1 takes whatever width column 0 leaves over.
                parentGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
                Label statusText1 = new Label () {
                    Style = (Style)Application.Current.Resources ["LabelBoldStyle"],
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn (statusText1, 1);
                // The path is resolved against each item's BindingContext, so items need a
                // DepotName property.
                statusText1.SetBinding (Label.TextProperty, "DepotName");
                parentGrid.Children.Add (statusText1);
                return parentGrid;
            });
        }
    }
}
