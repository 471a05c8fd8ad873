/*
 * Xamarin.Forms content view whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    public partial class TaskBrowserCardItemTemplate : ContentView
    {
        public TaskBrowserCardItemTemplate()
        {
            // Builds the XAML-defined children, which don't exist until this runs.
            InitializeComponent();
        }
    }
}
