/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    public partial class HazeTheme : ResourceDictionary
    {
        public HazeTheme()
        {
            // Loads the XAML-declared resources into this dictionary.
            InitializeComponent();
        }
    }
}
