/*
 * A resource dictionary whose entries come from its companion XAML, loaded when it is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    public partial class MyAppTheme : ResourceDictionary
    {
        public MyAppTheme()
        {
            InitializeComponent();
        }
    }
}
