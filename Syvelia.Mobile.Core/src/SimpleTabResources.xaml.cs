/*
 * A resource dictionary whose entries come from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleTabResources: ResourceDictionary
    {
        public SimpleTabResources()
        {
            // Fills this dictionary with the resources declared in the XAML.
            InitializeComponent();
        }
    }
}
