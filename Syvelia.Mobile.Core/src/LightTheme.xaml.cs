/*
 * Resource dictionary whose entries are loaded from its paired XAML markup when constructed.
 */
namespace Syvelia.Mobile.Core {
    
    
    public partial class LightTheme : global::Xamarin.Forms.ResourceDictionary {
        public LightTheme() {
            InitializeComponent();
        }
    }
}
