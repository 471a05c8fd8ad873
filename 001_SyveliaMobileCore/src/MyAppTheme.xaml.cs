using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlFilePath("Themes\\MyAppTheme.xaml")]
    public partial class MyAppTheme : ResourceDictionary
    {
        public MyAppTheme()
        {
            // Loads the keys from MyAppTheme.xaml; without this the dictionary stays empty.
            InitializeComponent();
        }
    }
}
