// Stand-in for Syncfusion.SfNumericTextBox.XForms (SfNumericTextBox), which no registry here serves.
// It holds a number and raises ValueChanged when the number changes; it draws nothing.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfNumericTextBox.XForms
{
    public class ValueEventArgs : EventArgs
    {
    }

    public class SfNumericTextBox : View
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(object), typeof(SfNumericTextBox), 0d, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((SfNumericTextBox)bindable).ValueChanged?.Invoke(bindable, new ValueEventArgs()));

        public static readonly BindableProperty WatermarkProperty =
            BindableProperty.Create(nameof(Watermark), typeof(string), typeof(SfNumericTextBox), string.Empty);

        /// <summary>The number shown (a double).</summary>
        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public string Watermark
        {
            get => (string)GetValue(WatermarkProperty);
            set => SetValue(WatermarkProperty, value);
        }

        public event EventHandler<ValueEventArgs> ValueChanged;
    }
}
