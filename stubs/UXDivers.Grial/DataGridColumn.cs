// Stand-in for UXDivers.Grial's DataGridColumn: an element (so it takes a Style) holding the column
// settings the app's styles give it; a stand-in draws no header or cells with them.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class DataGridColumn : VisualElement
    {
        public static readonly BindableProperty BindingPathProperty =
            BindableProperty.Create(nameof(BindingPath), typeof(string), typeof(DataGridColumn), null);

        public string BindingPath
        {
            get => (string)GetValue(BindingPathProperty);
            set => SetValue(BindingPathProperty, value);
        }

        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DataGridColumn), null);

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public static readonly BindableProperty CellTemplateProperty =
            BindableProperty.Create(nameof(CellTemplate), typeof(DataTemplate), typeof(DataGridColumn), null);

        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        public static readonly BindableProperty ColumnWidthProperty =
            BindableProperty.Create(nameof(ColumnWidth), typeof(GridLength), typeof(DataGridColumn), GridLength.Star);

        public GridLength ColumnWidth
        {
            get => (GridLength)GetValue(ColumnWidthProperty);
            set => SetValue(ColumnWidthProperty, value);
        }

        public static readonly BindableProperty IsSortableProperty =
            BindableProperty.Create(nameof(IsSortable), typeof(bool), typeof(DataGridColumn), true);

        public bool IsSortable
        {
            get => (bool)GetValue(IsSortableProperty);
            set => SetValue(IsSortableProperty, value);
        }

        public static readonly BindableProperty SortIconsFontFamilyProperty =
            BindableProperty.Create(nameof(SortIconsFontFamily), typeof(string), typeof(DataGridColumn), null);

        public string SortIconsFontFamily
        {
            get => (string)GetValue(SortIconsFontFamilyProperty);
            set => SetValue(SortIconsFontFamilyProperty, value);
        }

        public static readonly BindableProperty AscendingSortIconTextProperty =
            BindableProperty.Create(nameof(AscendingSortIconText), typeof(string), typeof(DataGridColumn), null);

        public string AscendingSortIconText
        {
            get => (string)GetValue(AscendingSortIconTextProperty);
            set => SetValue(AscendingSortIconTextProperty, value);
        }

        public static readonly BindableProperty DescendingSortIconTextProperty =
            BindableProperty.Create(nameof(DescendingSortIconText), typeof(string), typeof(DataGridColumn), null);

        public string DescendingSortIconText
        {
            get => (string)GetValue(DescendingSortIconTextProperty);
            set => SetValue(DescendingSortIconTextProperty, value);
        }

        public static readonly BindableProperty HeaderTextColorProperty =
            BindableProperty.Create(nameof(HeaderTextColor), typeof(Color), typeof(DataGridColumn), Color.Default);

        public Color HeaderTextColor
        {
            get => (Color)GetValue(HeaderTextColorProperty);
            set => SetValue(HeaderTextColorProperty, value);
        }

        public static readonly BindableProperty HeaderTextAlignmentProperty =
            BindableProperty.Create(nameof(HeaderTextAlignment), typeof(TextAlignment), typeof(DataGridColumn), TextAlignment.Start);

        public TextAlignment HeaderTextAlignment
        {
            get => (TextAlignment)GetValue(HeaderTextAlignmentProperty);
            set => SetValue(HeaderTextAlignmentProperty, value);
        }

        public static readonly BindableProperty HeaderFontSizeProperty =
            BindableProperty.Create(nameof(HeaderFontSize), typeof(double), typeof(DataGridColumn), -1d);

        public double HeaderFontSize
        {
            get => (double)GetValue(HeaderFontSizeProperty);
            set => SetValue(HeaderFontSizeProperty, value);
        }

        public static readonly BindableProperty HeaderFontFamilyProperty =
            BindableProperty.Create(nameof(HeaderFontFamily), typeof(string), typeof(DataGridColumn), null);

        public string HeaderFontFamily
        {
            get => (string)GetValue(HeaderFontFamilyProperty);
            set => SetValue(HeaderFontFamilyProperty, value);
        }

        public static readonly BindableProperty HeaderPaddingProperty =
            BindableProperty.Create(nameof(HeaderPadding), typeof(Thickness), typeof(DataGridColumn), default(Thickness));

        public Thickness HeaderPadding
        {
            get => (Thickness)GetValue(HeaderPaddingProperty);
            set => SetValue(HeaderPaddingProperty, value);
        }

        public static readonly BindableProperty CellTextColorProperty =
            BindableProperty.Create(nameof(CellTextColor), typeof(Color), typeof(DataGridColumn), Color.Default);

        public Color CellTextColor
        {
            get => (Color)GetValue(CellTextColorProperty);
            set => SetValue(CellTextColorProperty, value);
        }

        public static readonly BindableProperty CellTextAlignmentProperty =
            BindableProperty.Create(nameof(CellTextAlignment), typeof(TextAlignment), typeof(DataGridColumn), TextAlignment.Start);

        public TextAlignment CellTextAlignment
        {
            get => (TextAlignment)GetValue(CellTextAlignmentProperty);
            set => SetValue(CellTextAlignmentProperty, value);
        }

        public static readonly BindableProperty CellVerticalAlignmentProperty =
            BindableProperty.Create(nameof(CellVerticalAlignment), typeof(DataGridVerticalAlignment), typeof(DataGridColumn), DataGridVerticalAlignment.Start);

        public DataGridVerticalAlignment CellVerticalAlignment
        {
            get => (DataGridVerticalAlignment)GetValue(CellVerticalAlignmentProperty);
            set => SetValue(CellVerticalAlignmentProperty, value);
        }

        public static readonly BindableProperty CellFontSizeProperty =
            BindableProperty.Create(nameof(CellFontSize), typeof(double), typeof(DataGridColumn), -1d);

        public double CellFontSize
        {
            get => (double)GetValue(CellFontSizeProperty);
            set => SetValue(CellFontSizeProperty, value);
        }

        public static readonly BindableProperty CellPaddingProperty =
            BindableProperty.Create(nameof(CellPadding), typeof(Thickness), typeof(DataGridColumn), default(Thickness));

        public Thickness CellPadding
        {
            get => (Thickness)GetValue(CellPaddingProperty);
            set => SetValue(CellPaddingProperty, value);
        }
    }
}
