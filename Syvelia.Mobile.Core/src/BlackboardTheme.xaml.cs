/*
 * Resource dictionary whose entries are loaded from its companion XAML markup when constructed.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    public partial class BlackboardTheme : ResourceDictionary
    {
        public BlackboardTheme()
        {
            InitializeComponent();
        }
    }
}
