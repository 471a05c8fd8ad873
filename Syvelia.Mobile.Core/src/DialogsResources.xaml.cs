/*
 * A resource dictionary whose entries are defined in an accompanying XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
        [XamlFilePath("Controls\\Popups\\Resources\\DialogsResources.xaml")]
    public partial class DialogsResources : ResourceDictionary
    {
        public DialogsResources()
        {
            // Loads the XAML-defined resources into this dictionary; without this call it stays
            // empty.
            InitializeComponent();
        }
    }
}
