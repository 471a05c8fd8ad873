/*
 * Content view whose layout is defined in its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskOverviewCardItemTemplate : ContentView
	{
		public TaskOverviewCardItemTemplate ()
		{
			// Without this call the view shows nothing.
			InitializeComponent ();
		}
	}
}
