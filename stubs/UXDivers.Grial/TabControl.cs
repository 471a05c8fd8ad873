// Stand-in for UXDivers.Grial's TabControl and TabItem: the bindable properties the app's tab styles
// set and its tab item templates bind to. A stand-in lays out and draws no tabs.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public enum TabStripPlacement
    {
        Top,
        Bottom
    }

    public class TabControl : View
    {
        public static readonly BindableProperty TabItemControlTemplateProperty =
            BindableProperty.Create(nameof(TabItemControlTemplate), typeof(ControlTemplate), typeof(TabControl), null);

        public ControlTemplate TabItemControlTemplate
        {
            get => (ControlTemplate)GetValue(TabItemControlTemplateProperty);
            set => SetValue(TabItemControlTemplateProperty, value);
        }

        public static readonly BindableProperty TabItemStyleProperty =
            BindableProperty.Create(nameof(TabItemStyle), typeof(Style), typeof(TabControl), null);

        public Style TabItemStyle
        {
            get => (Style)GetValue(TabItemStyleProperty);
            set => SetValue(TabItemStyleProperty, value);
        }

        public static readonly BindableProperty TabStripStyleProperty =
            BindableProperty.Create(nameof(TabStripStyle), typeof(Style), typeof(TabControl), null);

        public Style TabStripStyle
        {
            get => (Style)GetValue(TabStripStyleProperty);
            set => SetValue(TabStripStyleProperty, value);
        }

        public static readonly BindableProperty TabStripHeightProperty =
            BindableProperty.Create(nameof(TabStripHeight), typeof(double), typeof(TabControl), -1d);

        public double TabStripHeight
        {
            get => (double)GetValue(TabStripHeightProperty);
            set => SetValue(TabStripHeightProperty, value);
        }

        public static readonly BindableProperty TabStripBackgroundColorProperty =
            BindableProperty.Create(nameof(TabStripBackgroundColor), typeof(Color), typeof(TabControl), Color.Default);

        public Color TabStripBackgroundColor
        {
            get => (Color)GetValue(TabStripBackgroundColorProperty);
            set => SetValue(TabStripBackgroundColorProperty, value);
        }

        public static readonly BindableProperty TabContentBackgroundColorProperty =
            BindableProperty.Create(nameof(TabContentBackgroundColor), typeof(Color), typeof(TabControl), Color.Default);

        public Color TabContentBackgroundColor
        {
            get => (Color)GetValue(TabContentBackgroundColorProperty);
            set => SetValue(TabContentBackgroundColorProperty, value);
        }

        public static readonly BindableProperty TabStripPlacementProperty =
            BindableProperty.Create(nameof(TabStripPlacement), typeof(TabStripPlacement), typeof(TabControl), TabStripPlacement.Top);

        public TabStripPlacement TabStripPlacement
        {
            get => (TabStripPlacement)GetValue(TabStripPlacementProperty);
            set => SetValue(TabStripPlacementProperty, value);
        }

        public static readonly BindableProperty AnimateTransitionProperty =
            BindableProperty.Create(nameof(AnimateTransition), typeof(bool), typeof(TabControl), true);

        public bool AnimateTransition
        {
            get => (bool)GetValue(AnimateTransitionProperty);
            set => SetValue(AnimateTransitionProperty, value);
        }
    }

    // A tab header: its template binds to the Current* values, which follow IsSelected.
    public class TabItem : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(TabItem), null);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(TabItem), -1d);

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabItem), false, propertyChanged: OnStateChanged);

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: OnStateChanged);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public static readonly BindableProperty TextColorSelectedProperty =
            BindableProperty.Create(nameof(TextColorSelected), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: OnStateChanged);

        public Color TextColorSelected
        {
            get => (Color)GetValue(TextColorSelectedProperty);
            set => SetValue(TextColorSelectedProperty, value);
        }

        public static readonly BindableProperty IconTextColorProperty =
            BindableProperty.Create(nameof(IconTextColor), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: OnStateChanged);

        public Color IconTextColor
        {
            get => (Color)GetValue(IconTextColorProperty);
            set => SetValue(IconTextColorProperty, value);
        }

        public static readonly BindableProperty IconTextColorSelectedProperty =
            BindableProperty.Create(nameof(IconTextColorSelected), typeof(Color), typeof(TabItem), Color.Default, propertyChanged: OnStateChanged);

        public Color IconTextColorSelected
        {
            get => (Color)GetValue(IconTextColorSelectedProperty);
            set => SetValue(IconTextColorSelectedProperty, value);
        }

        public static readonly BindableProperty IconTextFontFamilyProperty =
            BindableProperty.Create(nameof(IconTextFontFamily), typeof(string), typeof(TabItem), null);

        public string IconTextFontFamily
        {
            get => (string)GetValue(IconTextFontFamilyProperty);
            set => SetValue(IconTextFontFamilyProperty, value);
        }

        public static readonly BindableProperty IconTextFontSizeProperty =
            BindableProperty.Create(nameof(IconTextFontSize), typeof(double), typeof(TabItem), -1d);

        public double IconTextFontSize
        {
            get => (double)GetValue(IconTextFontSizeProperty);
            set => SetValue(IconTextFontSizeProperty, value);
        }

        public static readonly BindableProperty BadgeTextProperty =
            BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(TabItem), null);

        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set => SetValue(BadgeTextProperty, value);
        }

        public static readonly BindableProperty BadgeTextColorProperty =
            BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(TabItem), Color.Default);

        public Color BadgeTextColor
        {
            get => (Color)GetValue(BadgeTextColorProperty);
            set => SetValue(BadgeTextColorProperty, value);
        }

        public static readonly BindableProperty BadgeBackgroundColorProperty =
            BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(TabItem), Color.Default);

        public Color BadgeBackgroundColor
        {
            get => (Color)GetValue(BadgeBackgroundColorProperty);
            set => SetValue(BadgeBackgroundColorProperty, value);
        }

        public static readonly BindableProperty CurrentTextColorProperty =
            BindableProperty.Create(nameof(CurrentTextColor), typeof(Color), typeof(TabItem), Color.Default);

        public Color CurrentTextColor
        {
            get => (Color)GetValue(CurrentTextColorProperty);
            set => SetValue(CurrentTextColorProperty, value);
        }

        public static readonly BindableProperty CurrentIconTextColorProperty =
            BindableProperty.Create(nameof(CurrentIconTextColor), typeof(Color), typeof(TabItem), Color.Default);

        public Color CurrentIconTextColor
        {
            get => (Color)GetValue(CurrentIconTextColorProperty);
            set => SetValue(CurrentIconTextColorProperty, value);
        }

        public static readonly BindableProperty CurrentIconTextProperty =
            BindableProperty.Create(nameof(CurrentIconText), typeof(string), typeof(TabItem), null);

        public string CurrentIconText
        {
            get => (string)GetValue(CurrentIconTextProperty);
            set => SetValue(CurrentIconTextProperty, value);
        }

        public static readonly BindableProperty CurrentIconImageProperty =
            BindableProperty.Create(nameof(CurrentIconImage), typeof(ImageSource), typeof(TabItem), null);

        public ImageSource CurrentIconImage
        {
            get => (ImageSource)GetValue(CurrentIconImageProperty);
            set => SetValue(CurrentIconImageProperty, value);
        }

        static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (TabItem)bindable;
            item.CurrentTextColor = item.IsSelected ? item.TextColorSelected : item.TextColor;
            item.CurrentIconTextColor = item.IsSelected ? item.IconTextColorSelected : item.IconTextColor;
        }
    }
}
