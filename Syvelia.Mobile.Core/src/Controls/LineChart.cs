/*
 * Holds a line chart's settings as bindable properties with defaults, so templates can bind or
 * style each one. The values to plot come from ItemsSource, and the other properties shape how
 * they look. Nothing here reads these values or draws anything; each wrapper property only gets or
 * sets its stored value.
 */
using System.Collections;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// Chooses how consecutive points are joined; the chart's default is Spline.
    /// </summary>
    public enum LineMode
    {
        Straight,
        Spline
    }

    /// <summary>
    /// Has one member, None, which is also the chart's default, so there is no other point style to
    /// choose.
    /// </summary>
    public enum PointMode
    {
        None
    }

    /// <summary>
    /// A line chart of the values in ItemsSource. It holds the chart settings the templates set; the
    /// platform draws it.
    /// </summary>
    public class LineChart : View
    {
        /// <summary>
        /// No default value is given, so ItemsSource starts as null; its type is the non-generic
        /// IEnumerable, so any collection can be bound to it.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(LineChart));

        /// <summary>
        /// DefaultEntryColor starts as Color.Default, the unset colour value.
        /// </summary>
        public static readonly BindableProperty DefaultEntryColorProperty =
            BindableProperty.Create(nameof(DefaultEntryColor), typeof(Color), typeof(LineChart), Color.Default);

        /// <summary>
        /// Value labels are shown unless a template sets this to false.
        /// </summary>
        public static readonly BindableProperty ShowValueLabelProperty =
            BindableProperty.Create(nameof(ShowValueLabel), typeof(bool), typeof(LineChart), true);

        /// <summary>
        /// Line thickness starts at 3; like AreaAlpha, this is a float property.
        /// </summary>
        public static readonly BindableProperty LineSizeProperty =
            BindableProperty.Create(nameof(LineSize), typeof(float), typeof(LineChart), 3f);

        public static readonly BindableProperty LineModeProperty =
            BindableProperty.Create(nameof(LineMode), typeof(LineMode), typeof(LineChart), LineMode.Spline);

        public static readonly BindableProperty PointModeProperty =
            BindableProperty.Create(nameof(PointMode), typeof(PointMode), typeof(LineChart), PointMode.None);

        /// <summary>
        /// AreaAlpha starts at 0 unless a template sets it.
        /// </summary>
        public static readonly BindableProperty AreaAlphaProperty =
            BindableProperty.Create(nameof(AreaAlpha), typeof(float), typeof(LineChart), 0f);

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public Color DefaultEntryColor
        {
            get => (Color)GetValue(DefaultEntryColorProperty);
            set => SetValue(DefaultEntryColorProperty, value);
        }

        public bool ShowValueLabel
        {
            get => (bool)GetValue(ShowValueLabelProperty);
            set => SetValue(ShowValueLabelProperty, value);
        }

        public float LineSize
        {
            get => (float)GetValue(LineSizeProperty);
            set => SetValue(LineSizeProperty, value);
        }

        public LineMode LineMode
        {
            get => (LineMode)GetValue(LineModeProperty);
            set => SetValue(LineModeProperty, value);
        }

        public PointMode PointMode
        {
            get => (PointMode)GetValue(PointModeProperty);
            set => SetValue(PointModeProperty, value);
        }

        public float AreaAlpha
        {
            get => (float)GetValue(AreaAlphaProperty);
            set => SetValue(AreaAlphaProperty, value);
        }
    }
}
