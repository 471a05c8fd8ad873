using System;
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// Turns the ItemSelected event argument into the selected item.
    /// </summary>
    public class SelectedItemEventArgsToSelectedItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ((SelectedItemChangedEventArgs)value).SelectedItem;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// Runs Command when the list's selection changes, with the ItemSelected argument passed through
    /// Converter (the argument itself without one). The behavior takes the list's BindingContext so
    /// that Command can be bound to the page's view model.
    /// </summary>
    public class ListViewSelectedItemBehavior : Behavior<ListView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewSelectedItemBehavior));

        public static readonly BindableProperty ConverterProperty =
            BindableProperty.Create(nameof(Converter), typeof(IValueConverter), typeof(ListViewSelectedItemBehavior));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public IValueConverter Converter
        {
            get => (IValueConverter)GetValue(ConverterProperty);
            set => SetValue(ConverterProperty, value);
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnListViewBindingContextChanged;
            bindable.ItemSelected += OnItemSelected;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.BindingContextChanged -= OnListViewBindingContextChanged;
            bindable.ItemSelected -= OnItemSelected;
            base.OnDetachingFrom(bindable);
        }

        private void OnListViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((ListView)sender).BindingContext;
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var parameter = Converter != null ? Converter.Convert(e, typeof(object), null, CultureInfo.CurrentUICulture) : e;
            if (Command != null && Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }
}
