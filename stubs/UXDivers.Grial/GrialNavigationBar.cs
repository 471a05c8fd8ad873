// Stand-in for UXDivers.Grial's GrialNavigationBar: a view taking the navigation bar's colour or
// gradient behind a page's content; it holds the two switches the app sets and draws nothing.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class GrialNavigationBar : View
    {
        public static readonly BindableProperty UseNavigationPageBarBackgroundColorProperty =
            BindableProperty.Create(nameof(UseNavigationPageBarBackgroundColor), typeof(bool), typeof(GrialNavigationBar), false);

        public bool UseNavigationPageBarBackgroundColor
        {
            get => (bool)GetValue(UseNavigationPageBarBackgroundColorProperty);
            set => SetValue(UseNavigationPageBarBackgroundColorProperty, value);
        }

        public static readonly BindableProperty UseNavigationPageBarBackgroundGradientProperty =
            BindableProperty.Create(nameof(UseNavigationPageBarBackgroundGradient), typeof(bool), typeof(GrialNavigationBar), false);

        public bool UseNavigationPageBarBackgroundGradient
        {
            get => (bool)GetValue(UseNavigationPageBarBackgroundGradientProperty);
            set => SetValue(UseNavigationPageBarBackgroundGradientProperty, value);
        }
    }
}
