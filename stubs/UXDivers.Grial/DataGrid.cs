// Stand-in for UXDivers.Grial's DataGrid: a view over ItemsSource whose columns are DataGridColumn
// elements. It draws no rows; a row tap, which the real control reports, comes through SelectItem.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public enum DataGridSeparatorVisibility
    {
        Default,
        None
    }

    public enum DataGridSelectionMode
    {
        None,
        Single
    }

    public enum DataGridVerticalAlignment
    {
        Start,
        Center
    }

    public class DataGrid : View
    {
        public DataGrid()
        {
            ColumnDefinitions.CollectionChanged += OnColumnsChanged;
        }

        public ObservableCollection<DataGridColumn> ColumnDefinitions { get; } = new ObservableCollection<DataGridColumn>();

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(DataGrid), default(Thickness));

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid), null);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(DataGrid), null, BindingMode.TwoWay);

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static readonly BindableProperty ItemSelectedCommandProperty =
            BindableProperty.Create(nameof(ItemSelectedCommand), typeof(ICommand), typeof(DataGrid), null);

        public ICommand ItemSelectedCommand
        {
            get => (ICommand)GetValue(ItemSelectedCommandProperty);
            set => SetValue(ItemSelectedCommandProperty, value);
        }

        public static readonly BindableProperty RowHeightProperty =
            BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(DataGrid), -1d);

        public double RowHeight
        {
            get => (double)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(DataGridSelectionMode), typeof(DataGrid), DataGridSelectionMode.Single);

        public DataGridSelectionMode SelectionMode
        {
            get => (DataGridSelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(DataGrid), Color.Default);

        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }

        public static readonly BindableProperty HeaderRowBackgroundColorProperty =
            BindableProperty.Create(nameof(HeaderRowBackgroundColor), typeof(Color), typeof(DataGrid), Color.Default);

        public Color HeaderRowBackgroundColor
        {
            get => (Color)GetValue(HeaderRowBackgroundColorProperty);
            set => SetValue(HeaderRowBackgroundColorProperty, value);
        }

        public static readonly BindableProperty GridSeparatorVisibilityProperty =
            BindableProperty.Create(nameof(GridSeparatorVisibility), typeof(DataGridSeparatorVisibility), typeof(DataGrid), DataGridSeparatorVisibility.Default);

        public DataGridSeparatorVisibility GridSeparatorVisibility
        {
            get => (DataGridSeparatorVisibility)GetValue(GridSeparatorVisibilityProperty);
            set => SetValue(GridSeparatorVisibilityProperty, value);
        }

        public static readonly BindableProperty HeaderSeparatorVisibilityProperty =
            BindableProperty.Create(nameof(HeaderSeparatorVisibility), typeof(DataGridSeparatorVisibility), typeof(DataGrid), DataGridSeparatorVisibility.Default);

        public DataGridSeparatorVisibility HeaderSeparatorVisibility
        {
            get => (DataGridSeparatorVisibility)GetValue(HeaderSeparatorVisibilityProperty);
            set => SetValue(HeaderSeparatorVisibilityProperty, value);
        }

        /// <summary>
        /// Selects a row as a tap on it would: sets SelectedItem and runs ItemSelectedCommand with the
        /// item. Does nothing when SelectionMode is None.
        /// </summary>
        public void SelectItem(object item)
        {
            if (SelectionMode == DataGridSelectionMode.None)
                return;

            SelectedItem = item;
            var command = ItemSelectedCommand;
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }

        // Columns sit in the grid's element tree, so their styles' dynamic resources resolve.
        void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (DataGridColumn column in e.OldItems)
                    column.Parent = null;
            if (e.NewItems != null)
                foreach (DataGridColumn column in e.NewItems)
                    column.Parent = this;
        }
    }
}
