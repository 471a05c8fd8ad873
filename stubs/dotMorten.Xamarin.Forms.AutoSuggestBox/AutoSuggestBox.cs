// Stand-in for dotMorten's AutoSuggestBox: a text box that offers ItemsSource as suggestions. It draws
// nothing; what a user does on the device (typing, choosing a suggestion) comes through TypeText and
// ChooseSuggestion, which raise the events the real control raises.
using System;
using System.Collections;
using System.Reflection;
using Xamarin.Forms;

namespace dotMorten.Xamarin.Forms
{
    public class AutoSuggestBox : View
    {
        AutoSuggestionBoxTextChangeReason _textChangeReason = AutoSuggestionBoxTextChangeReason.ProgrammaticChange;

        public event EventHandler<AutoSuggestBoxTextChangedEventArgs> TextChanged;

        public event EventHandler<AutoSuggestBoxSuggestionChosenEventArgs> SuggestionChosen;

        public event EventHandler<AutoSuggestBoxQuerySubmittedEventArgs> QuerySubmitted;

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(AutoSuggestBox), "", BindingMode.OneWay, propertyChanged: OnTextPropertyChanged);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AutoSuggestBox), Color.Default);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public static readonly BindableProperty PlaceholderTextProperty =
            BindableProperty.Create(nameof(PlaceholderText), typeof(string), typeof(AutoSuggestBox), "");

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(AutoSuggestBox), "");

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(AutoSuggestBox), null);

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>The user types: the box's text becomes <paramref name="text"/> (TextChanged, UserInput).</summary>
        public void TypeText(string text)
        {
            _textChangeReason = AutoSuggestionBoxTextChangeReason.UserInput;
            try
            {
                Text = text;
            }
            finally
            {
                _textChangeReason = AutoSuggestionBoxTextChangeReason.ProgrammaticChange;
            }
        }

        /// <summary>
        /// The user picks a suggestion from the list: SuggestionChosen, then the text becomes the item's
        /// DisplayMemberPath value (TextChanged, SuggestionChosen), then QuerySubmitted with the item.
        /// </summary>
        public void ChooseSuggestion(object item)
        {
            SuggestionChosen?.Invoke(this, new AutoSuggestBoxSuggestionChosenEventArgs(item));

            _textChangeReason = AutoSuggestionBoxTextChangeReason.SuggestionChosen;
            try
            {
                Text = FormatItem(item);
            }
            finally
            {
                _textChangeReason = AutoSuggestionBoxTextChangeReason.ProgrammaticChange;
            }

            QuerySubmitted?.Invoke(this, new AutoSuggestBoxQuerySubmittedEventArgs(item));
        }

        string FormatItem(object item)
        {
            if (item == null)
                return "";
            if (string.IsNullOrEmpty(DisplayMemberPath))
                return item.ToString();
            return item.GetType().GetProperty(DisplayMemberPath, BindingFlags.Public | BindingFlags.Instance)?.GetValue(item)?.ToString() ?? "";
        }

        static void OnTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var box = (AutoSuggestBox)bindable;
            box.TextChanged?.Invoke(box, new AutoSuggestBoxTextChangedEventArgs(box._textChangeReason));
        }
    }

    public enum AutoSuggestionBoxTextChangeReason
    {
        UserInput,
        ProgrammaticChange,
        SuggestionChosen
    }

    public sealed class AutoSuggestBoxTextChangedEventArgs : EventArgs
    {
        internal AutoSuggestBoxTextChangedEventArgs(AutoSuggestionBoxTextChangeReason reason)
        {
            Reason = reason;
        }

        public AutoSuggestionBoxTextChangeReason Reason { get; }
    }

    public sealed class AutoSuggestBoxSuggestionChosenEventArgs : EventArgs
    {
        internal AutoSuggestBoxSuggestionChosenEventArgs(object selectedItem)
        {
            SelectedItem = selectedItem;
        }

        public object SelectedItem { get; }
    }

    /// <summary>
    /// No QueryText here; the library's arguments also carry the submitted text.
    /// </summary>
    public sealed class AutoSuggestBoxQuerySubmittedEventArgs : EventArgs
    {
        internal AutoSuggestBoxQuerySubmittedEventArgs(object chosenSuggestion)
        {
            ChosenSuggestion = chosenSuggestion;
        }

        public object ChosenSuggestion { get; }
    }
}
