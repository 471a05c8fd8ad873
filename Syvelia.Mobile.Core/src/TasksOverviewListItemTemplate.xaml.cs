/*
 * Xamarin.Forms content view whose layout is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TasksOverviewListItemTemplate : ContentView
    {
        public TasksOverviewListItemTemplate()
        {
            // Builds the XAML-declared children; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
