/*
 * Builds the page in code: it registers button, grid and column styles, then assembles a search
 * row, a bound data grid and paging icons.
 */
using System;
using System.Collections.Generic;
using Syvelia.Mobile.Core.Models;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Views
{
    public partial class VehicleSearchPage : ContentPage
    {
        /// <summary>
        /// Order matters, because FindStaticResource reads only resources added so far; BaseColumn
        /// is added before IdColumn builds on it.
        /// </summary>
        private void InitializeComponent()
        {
            var segmentedTabResources = new ResourceDictionary();
            segmentedTabResources.SetAndLoadSource(
                new Uri("/Styles/TabControl/SegmentedTabResources.xaml;assembly=Syvelia.Mobile.Core", UriKind.RelativeOrAbsolute),
                "Styles/TabControl/SegmentedTabResources.xaml",
                typeof(VehicleSearchPage).GetTypeInfo().Assembly,
                null);

            BackgroundColor = Color.Transparent;
            Title = "Vehicles";
            Resources.Add(segmentedTabResources);

            var floatingActionButtonStylePrevious = new Style(typeof(Button))
            {
                BasedOn = (Style)FindStaticResource("CircleActionButtonFlatStyle")
            };
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = UXDivers.Grial.Effects.ShadowProperty, Value = true });
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = UXDivers.Grial.Effects.ShadowSizeProperty, Value = 2f });
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = UXDivers.Grial.Effects.ShadowIOSColorProperty, Value = Color.FromHex("#66000000") });
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.End });
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = FindStaticResource("IconsFontFamily") });
            floatingActionButtonStylePrevious.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(20) });
            Resources.Add("FloatingActionButtonStylePrevious", floatingActionButtonStylePrevious);

            var floatingActionButtonStyleNext = new Style(typeof(Button))
            {
                BasedOn = (Style)FindStaticResource("CircleActionButtonFlatStyle")
            };
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = UXDivers.Grial.Effects.ShadowProperty, Value = true });
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = UXDivers.Grial.Effects.ShadowSizeProperty, Value = 2f });
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = UXDivers.Grial.Effects.ShadowIOSColorProperty, Value = Color.FromHex("#66000000") });
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.End });
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = FindStaticResource("IconsFontFamily") });
            floatingActionButtonStyleNext.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(20) });
            Resources.Add("FloatingActionButtonStyleNext", floatingActionButtonStyleNext);

            var dataGridStyle = new Style(typeof(DataGrid));
            dataGridStyle.Setters.Add(new Setter { Property = DataGrid.SelectedBackgroundColorProperty, Value = Color.FromHex("#20BFE1FF") });
            dataGridStyle.Setters.Add(new Setter { Property = DataGrid.HeaderRowBackgroundColorProperty, Value = new DynamicResource("DataGridHeaderRowBackgroundColor") });
            dataGridStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new DynamicResource("DataGridBackgroundColor") });
            dataGridStyle.Setters.Add(new Setter { Property = DataGrid.GridSeparatorVisibilityProperty, Value = DataGridSeparatorVisibility.None });
            dataGridStyle.Setters.Add(new Setter { Property = DataGrid.HeaderSeparatorVisibilityProperty, Value = DataGridSeparatorVisibility.None });
            Resources.Add(dataGridStyle);

            var baseColumn = new Style(typeof(DataGridColumn));
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.IsSortableProperty, Value = false });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.SortIconsFontFamilyProperty, Value = FindStaticResource("IconsFontFamily") });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.DescendingSortIconTextProperty, Value = "\uE93B" });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.AscendingSortIconTextProperty, Value = "\uE93E" });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.ColumnWidthProperty, Value = new GridLength(0.1, GridUnitType.Star) });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextColorProperty, Value = new DynamicResource("DataGridHeaderTextColor") });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextAlignmentProperty, Value = TextAlignment.Center });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderFontSizeProperty, Value = 14d });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderFontFamilyProperty, Value = FindStaticResource("AppBoldFontFamily") });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderPaddingProperty, Value = new Thickness(4, 14) });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTextColorProperty, Value = new DynamicResource("DataGridCellTextColor") });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.CellPaddingProperty, Value = new Thickness(5) });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.CellFontSizeProperty, Value = 12d });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTextAlignmentProperty, Value = TextAlignment.Center });
            baseColumn.Setters.Add(new Setter { Property = DataGridColumn.CellVerticalAlignmentProperty, Value = DataGridVerticalAlignment.Center });
            Resources.Add("BaseColumn", baseColumn);

            var idColumn = new Style(typeof(DataGridColumn))
            {
                BasedOn = (Style)FindStaticResource("BaseColumn")
            };
            idColumn.Setters.Add(new Setter { Property = DataGridColumn.BindingPathProperty, Value = "Id" });
            idColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextProperty, Value = "ID" });
            idColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextAlignmentProperty, Value = TextAlignment.Start });
            idColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderPaddingProperty, Value = new Thickness(14) });
            idColumn.Setters.Add(new Setter { Property = DataGridColumn.ColumnWidthProperty, Value = new GridLength(60) });
            idColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTemplateProperty, Value = IdTemplate });
            Resources.Add("IdColumn", idColumn);

            var vrnColumn = new Style(typeof(DataGridColumn))
            {
                BasedOn = (Style)FindStaticResource("BaseColumn")
            };
            vrnColumn.Setters.Add(new Setter { Property = DataGridColumn.BindingPathProperty, Value = "Id" });
            vrnColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextProperty, Value = "VRN" });
            vrnColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextAlignmentProperty, Value = TextAlignment.Start });
            vrnColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderPaddingProperty, Value = new Thickness(14) });
            vrnColumn.Setters.Add(new Setter { Property = DataGridColumn.ColumnWidthProperty, Value = new GridLength(100) });
            vrnColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTemplateProperty, Value = VrnTemplate });
            Resources.Add("VRNColumn", vrnColumn);

            var fleetNoColumn = new Style(typeof(DataGridColumn))
            {
                BasedOn = (Style)FindStaticResource("BaseColumn")
            };
            fleetNoColumn.Setters.Add(new Setter { Property = DataGridColumn.BindingPathProperty, Value = "Id" });
            fleetNoColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextProperty, Value = "Fleet#" });
            fleetNoColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextAlignmentProperty, Value = TextAlignment.Start });
            fleetNoColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderPaddingProperty, Value = new Thickness(14) });
            fleetNoColumn.Setters.Add(new Setter { Property = DataGridColumn.ColumnWidthProperty, Value = new GridLength(100) });
            fleetNoColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTemplateProperty, Value = FleetNumberTemplate });
            Resources.Add("FleetNoColumn", fleetNoColumn);

            var statusColumn = new Style(typeof(DataGridColumn))
            {
                BasedOn = (Style)FindStaticResource("BaseColumn")
            };
            statusColumn.Setters.Add(new Setter { Property = DataGridColumn.BindingPathProperty, Value = "StatusIcon" });
            statusColumn.Setters.Add(new Setter { Property = DataGridColumn.HeaderTextProperty, Value = "Status" });
            statusColumn.Setters.Add(new Setter { Property = DataGridColumn.ColumnWidthProperty, Value = new GridLength(52) });
            statusColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTextAlignmentProperty, Value = TextAlignment.Start });
            statusColumn.Setters.Add(new Setter { Property = DataGridColumn.CellTemplateProperty, Value = StatusIconTemplate });
            Resources.Add("StatusColumn", statusColumn);

            var rootGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#1D2765"),
                RowSpacing = 0,
                Style = (Style)FindStaticResource("MainMenuOrModalBackgroundStyle")
            };

            var mainGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#1D2765")
            };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            var searchGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#1D2765"),
                ColumnSpacing = 5,
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(searchGrid, 0);
            searchGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });

            var busyIndicator = new ActivityIndicator
            {
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = new OnPlatform<double> { iOS = 100d, Android = 100d },
                Color = new OnPlatform<Color> { iOS = Color.White, Android = Color.White }
            };
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            searchGrid.Children.Add(busyIndicator);

            var searchBackground = new BoxView
            {
                Margin = new Thickness(0, 0, -8, 0)
            };
            searchBackground.SetDynamicResource(VisualElement.BackgroundColorProperty, "TranslucidWhite");
            searchBackground.SetDynamicResource(BoxView.CornerRadiusProperty, "BaseButtonCornerRadius");
            searchGrid.Children.Add(searchBackground);

            var searchBar = new SearchBar
            {
                CancelButtonColor = Color.Black,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Transparent,
                TextColor = Color.Black,
                Style = (Style)FindStaticResource("TranslucidSearchBarStyle")
            };
            Grid.SetRow(searchBar, 0);
            searchBar.SetBinding(SearchBar.TextProperty, "SearchText", BindingMode.TwoWay);
            searchBar.SetBinding(SearchBar.SearchCommandProperty, "SearchVehicleCommand");
            searchGrid.Children.Add(searchBar);

            var searchIcon = new Label
            {
                Margin = new Thickness(7, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 30,
                Text = "\uE96C",
                Style = (Style)FindStaticResource("FontIcon")
            };
            Grid.SetColumn(searchIcon, 1);
            Grid.SetRow(searchIcon, 0);
            searchIcon.SetBinding(VisualElement.IsEnabledProperty, "IsBusyInverse");
            searchIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            var searchTap = new TapGestureRecognizer();
            searchTap.SetBinding(TapGestureRecognizer.CommandProperty, "SearchVehicleCommand");
            searchIcon.GestureRecognizers.Add(searchTap);
            searchGrid.Children.Add(searchIcon);

            var addIcon = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 30,
                Text = "\uEA18",
                Style = (Style)FindStaticResource("FontIcon")
            };
            Grid.SetColumn(addIcon, 2);
            Grid.SetRow(addIcon, 0);
            addIcon.SetBinding(VisualElement.IsEnabledProperty, "IsBusyInverse");
            addIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            var addTap = new TapGestureRecognizer();
            addTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddVehicleCommand");
            addIcon.GestureRecognizers.Add(addTap);
            searchGrid.Children.Add(addIcon);

            mainGrid.Children.Add(searchGrid);

            var separatorGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#1D2765"),
                ColumnSpacing = 18,
                Margin = new Thickness(1)
            };
            Grid.SetRow(separatorGrid, 1);
            separatorGrid.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleHack");
            separatorGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            mainGrid.Children.Add(separatorGrid);

            var scrollView = new ScrollView
            {
                Padding = new Thickness(0, 0, 0, 10),
                BackgroundColor = Color.AliceBlue
            };
            Grid.SetRow(scrollView, 2);

            var listGrid = new Grid
            {
                RowSpacing = 0,
                Padding = new Thickness(5)
            };
            listGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainWrapperBackgroundColor");

            var vehiclesGrid = new DataGrid
            {
                Padding = new Thickness(0, 0, 0, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            vehiclesGrid.SetValue(DataGrid.RowHeightProperty, 45d);
            vehiclesGrid.SetBinding(DataGrid.SelectedItemProperty, "SelectedVehicle");
            vehiclesGrid.SetValue(DataGrid.SelectionModeProperty, DataGridSelectionMode.Single);
            vehiclesGrid.SetBinding(DataGrid.ItemSelectedCommandProperty, "VehicleSelectCommand");
            vehiclesGrid.SetBinding(DataGrid.ItemsSourceProperty, "FilteredVehicles");
            vehiclesGrid.ColumnDefinitions.Add(new DataGridColumn { Style = (Style)FindStaticResource("IdColumn") });
            vehiclesGrid.ColumnDefinitions.Add(new DataGridColumn { Style = (Style)FindStaticResource("VRNColumn") });
            vehiclesGrid.ColumnDefinitions.Add(new DataGridColumn { Style = (Style)FindStaticResource("FleetNoColumn") });
            vehiclesGrid.ColumnDefinitions.Add(new DataGridColumn { Style = (Style)FindStaticResource("StatusColumn") });
            listGrid.Children.Add(vehiclesGrid);

            scrollView.Content = listGrid;
            mainGrid.Children.Add(scrollView);

            var previousIcon = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 50,
                Margin = new Thickness(10, 0, 0, 5),
                HorizontalOptions = LayoutOptions.Start,
                Text = "\uE90B",
                Style = (Style)FindStaticResource("FontIcon")
            };
            Grid.SetRow(previousIcon, 3);
            previousIcon.SetBinding(VisualElement.IsVisibleProperty, "CanPagePrevious");
            previousIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            var previousTap = new TapGestureRecognizer();
            previousTap.SetBinding(TapGestureRecognizer.CommandProperty, "VehiclePreviousCommand");
            previousIcon.GestureRecognizers.Add(previousTap);
            mainGrid.Children.Add(previousIcon);

            var titleLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 17,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(titleLabel, 3);
            titleLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            titleLabel.SetBinding(Label.TextProperty, "Title");
            mainGrid.Children.Add(titleLabel);

            var nextIcon = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 50,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 5),
                Text = "\uE90C",
                Style = (Style)FindStaticResource("FontIcon")
            };
            Grid.SetRow(nextIcon, 3);
            nextIcon.SetBinding(VisualElement.IsVisibleProperty, "CanPageNext");
            nextIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            var nextTap = new TapGestureRecognizer();
            nextTap.SetBinding(TapGestureRecognizer.CommandProperty, "VehicleNextCommand");
            nextIcon.GestureRecognizers.Add(nextTap);
            mainGrid.Children.Add(nextIcon);

            rootGrid.Children.Add(mainGrid);
            Content = rootGrid;
        }

        private object FindStaticResource(string key)
        {
            // Page resources take precedence over application resources, and a key found in
            // neither throws instead of returning null.
            if (Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
