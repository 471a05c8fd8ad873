/*
 * Builds the Xamarin.Forms templates for the order search page's item cells: three bind a bold
 * label to a named property, and one binds an image to StatusIcon. Each template's factory builds
 * a fresh grid from the shared helper for every cell it creates.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    public partial class OrderSearchPage : ContentPage
    {
        /// <summary>
        /// Expression-bodied, so each read of these properties builds a new DataTemplate.
        /// </summary>
        private DataTemplate IdDisplayTemplate => CreateBoldLabelTemplate("IdDisplay");

        private DataTemplate TruckRegistrationNumberTemplate => CreateBoldLabelTemplate("TruckRegistrationNumber");

        private DataTemplate OrderNumberTemplate => CreateBoldLabelTemplate("OrderNumber");

        private DataTemplate StatusIconTemplate => new DataTemplate(() =>
        {
            var grid = CreateItemGrid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var image = new Image();
            Grid.SetRow(image, 0);
            Grid.SetColumn(image, 0);
            image.SetBinding(Image.SourceProperty, "StatusIcon");
            grid.Children.Add(image);

            return grid;
        });

        private DataTemplate CreateBoldLabelTemplate(string path)
        {
            return new DataTemplate(() =>
            {
                var grid = CreateItemGrid();
                // Column 0 has no child, so the Auto column collapses, but the 10-unit
                // ColumnSpacing still insets the label in column 1.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var label = new Label
                {
                    Style = FindStyle("LabelBoldStyle"),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(label, 1);
                label.SetBinding(Label.TextProperty, path);
                grid.Children.Add(label);

                return grid;
            });
        }

        private static Grid CreateItemGrid()
        {
            var grid = new Grid
            {
                ColumnSpacing = 10d,
                RowSpacing = 0d
            };
            Grid.SetRow(grid, 0);
            Grid.SetColumn(grid, 0);
            return grid;
        }

        /// <summary>
        /// Page resources win over application resources. Returns null when the key is missing or
        /// its value is not a Style, leaving the label with its default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as Style;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
