using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
	[XamlFilePath("Views\\VehicleSearchPage.xaml")]
	public partial class VehicleSearchPage : ContentPage
	{
		/// <summary>
		/// Each read builds a new template whose factory makes a fresh cell per item, bound by path
		/// to that item.
		/// </summary>
		private DataTemplate IdTemplate => new DataTemplate (() => CreateBoldLabelCell ("Id"));

		private DataTemplate VrnTemplate => new DataTemplate (() => CreateBoldLabelCell ("VRN"));

		private DataTemplate FleetNumberTemplate => new DataTemplate (() => CreateBoldLabelCell ("FleetNumber"));

		private DataTemplate StatusIconTemplate => new DataTemplate (() => CreateStatusIconCell ());

		private View CreateBoldLabelCell (string path)
		{
			var grid = new Grid
			{
				ColumnSpacing = 10d,
				RowSpacing = 0d
			};
			Grid.SetRow (grid, 0);
			Grid.SetColumn (grid, 0);
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });

			var label = new Label
			{
				Style = FindStyle ("LabelBoldStyle"),
				VerticalOptions = LayoutOptions.Center
			};
			// Column 0 stays empty, so the Auto column collapses to zero and the 10 spacing
			// indents the label by 10.
			Grid.SetColumn (label, 1);
			label.SetBinding (Label.TextProperty, path);
			grid.Children.Add (label);

			return grid;
		}

		private View CreateStatusIconCell ()
		{
			var grid = new Grid
			{
				ColumnSpacing = 10d,
				RowSpacing = 0d
			};
			Grid.SetRow (grid, 0);
			Grid.SetColumn (grid, 0);
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			var image = new Image ();
			Grid.SetRow (image, 0);
			Grid.SetColumn (image, 0);
			image.SetBinding (Image.SourceProperty, "StatusIcon");
			grid.Children.Add (image);

			return grid;
		}

		private Style FindStyle (string key)
		{
			object value;
			// Page resources win over application resources; a missing key or a non-Style value
			// yields null, leaving the label unstyled.
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value as Style;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value as Style;
			return null;
		}
	}
}
