// Stand-in for Syncfusion.SfAutoComplete.XForms (SfAutoComplete), which no registry here serves.
// Typing Text filters DataSource by DisplayMemberPath and raises FilterCollectionChanged; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

namespace Syncfusion.SfAutoComplete.XForms
{
    public enum SuggestionMode
    {
        StartsWith,
        Contains
    }

    public class FilterCollectionChangedEventArgs : EventArgs
    {
        public FilterCollectionChangedEventArgs(object value)
        {
            Value = value;
        }

        /// <summary>The items of DataSource that match the typed text.</summary>
        public object Value { get; }
    }

    public class SfAutoComplete : View
    {
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfAutoComplete), null);

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(SfAutoComplete), null);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfAutoComplete), null, BindingMode.TwoWay);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SfAutoComplete), string.Empty, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((SfAutoComplete)bindable).Filter((string)newValue));

        public static readonly BindableProperty WatermarkProperty =
            BindableProperty.Create(nameof(Watermark), typeof(string), typeof(SfAutoComplete), string.Empty);

        public static readonly BindableProperty SuggestionModeProperty =
            BindableProperty.Create(nameof(SuggestionMode), typeof(SuggestionMode), typeof(SfAutoComplete), SuggestionMode.StartsWith);

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        public SuggestionMode SuggestionMode
        {
            get => (SuggestionMode)GetValue(SuggestionModeProperty);
            set => SetValue(SuggestionModeProperty, value);
        }

        /// <summary>The items that matched the last typed text.</summary>
        public IList<object> FilteredItems { get; private set; } = new List<object>();

        public event EventHandler<FilterCollectionChangedEventArgs> FilterCollectionChanged;

        private void Filter(string text)
        {
            var matches = new List<object>();
            if (DataSource != null && !string.IsNullOrEmpty(text))
            {
                foreach (var item in DataSource)
                {
                    var shown = DisplayText(item);
                    if (shown == null)
                        continue;
                    var found = SuggestionMode == SuggestionMode.Contains
                        ? shown.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                        : shown.StartsWith(text, StringComparison.OrdinalIgnoreCase);
                    if (found)
                        matches.Add(item);
                }
            }

            FilteredItems = matches;
            FilterCollectionChanged?.Invoke(this, new FilterCollectionChangedEventArgs(matches));
        }

        private string DisplayText(object item)
        {
            if (item == null || string.IsNullOrEmpty(DisplayMemberPath))
                return item?.ToString();

            object value = item;
            foreach (var name in DisplayMemberPath.Split('.'))
            {
                if (value == null)
                    return null;
                value = value.GetType().GetRuntimeProperty(name)?.GetValue(value);
            }
            return value?.ToString();
        }
    }
}
