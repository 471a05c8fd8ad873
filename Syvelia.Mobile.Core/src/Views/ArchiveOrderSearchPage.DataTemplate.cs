/*
 * Builds one item layout in code: a two-column grid with an icon glyph and a label bound to the
 * item's Id. Styles and the icon font come from resources, which are looked up in the page's
 * dictionary first and then in the application's. A missing key throws.
 */
using Syvelia.Mobile.Core;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Views
{
    public partial class ArchiveOrderSearchPage : ContentPage
	{
		object LoadDataTemplate ()
		{
			var grid = new Grid
			{
				ColumnSpacing = 10d,
				RowSpacing = 0d
			};
			Grid.SetRow (grid, 0);
			Grid.SetColumn (grid, 0);
			// The Auto width fits the first column to the glyph, so the star column gets all the
			// remaining width for the id.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			var iconLabel = new Label
			{
				FontSize = 24d,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Text = "\uEA18",
				FontFamily = (string)FindStaticResource ("IconsFontFamily"),
				TextColor = Color.FromHex ("#4A90E2")
			};
			grid.Children.Add (iconLabel);

			var idLabel = new Label ();
			Grid.SetColumn (idLabel, 1);
			idLabel.Style = (Style)FindStaticResource ("LabelBoldStyle");
			idLabel.SetBinding (Label.TextProperty, "Id");
			idLabel.VerticalOptions = LayoutOptions.Center;
			grid.Children.Add (idLabel);

			return grid;
		}

		object FindStaticResource (string key)
		{
			// When both the page and the application hold the key, the page's value is returned.
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			throw new KeyNotFoundException ($"StaticResource not found for key {key}");
		}
	}
}
