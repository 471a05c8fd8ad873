// Stand-in for Syncfusion.SfNumericTextBox.XForms (SfNumericTextBox), which no registry here serves.
// It holds a number and raises ValueChanged when the number changes; it draws nothing.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfNumericTextBox.XForms
{
    public class ValueEventArgs : EventArgs
    {
        public ValueEventArgs(object value)
        {
            Value = value;
        }

        /// <summary>The new value.</summary>
        public object Value { get; }
    }

    public class SfNumericTextBox : View
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(object), typeof(SfNumericTextBox), 0d, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((SfNumericTextBox)bindable).ValueChanged?.Invoke(bindable, new ValueEventArgs(newValue)));

        public static readonly BindableProperty MinimumNumberDecimalDigitsProperty =
            BindableProperty.Create(nameof(MinimumNumberDecimalDigits), typeof(int), typeof(SfNumericTextBox), 0);

        public static readonly BindableProperty MaximumNumberDecimalDigitsProperty =
            BindableProperty.Create(nameof(MaximumNumberDecimalDigits), typeof(int), typeof(SfNumericTextBox), 2);

        public static readonly BindableProperty AllowNullProperty =
            BindableProperty.Create(nameof(AllowNull), typeof(bool), typeof(SfNumericTextBox), false);

        public static readonly BindableProperty WatermarkProperty =
            BindableProperty.Create(nameof(Watermark), typeof(string), typeof(SfNumericTextBox), string.Empty);

        /// <summary>The number shown (a double, or null when AllowNull).</summary>
        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int MinimumNumberDecimalDigits
        {
            get => (int)GetValue(MinimumNumberDecimalDigitsProperty);
            set => SetValue(MinimumNumberDecimalDigitsProperty, value);
        }

        public int MaximumNumberDecimalDigits
        {
            get => (int)GetValue(MaximumNumberDecimalDigitsProperty);
            set => SetValue(MaximumNumberDecimalDigitsProperty, value);
        }

        public bool AllowNull
        {
            get => (bool)GetValue(AllowNullProperty);
            set => SetValue(AllowNullProperty, value);
        }

        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        public event EventHandler<ValueEventArgs> ValueChanged;
    }
}
