/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
namespace Syvelia.Mobile.Core
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoPlayerResources : ResourceDictionary
    {
        public VideoPlayerResources()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
