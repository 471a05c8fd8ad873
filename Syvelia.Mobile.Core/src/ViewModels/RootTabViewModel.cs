/*
 * Its only behaviour is setting Title to "Root Tabs".
 */
namespace Syvelia.Mobile.Core.ViewModels
{
	public class RootTabViewModel : Syvelia.Mobile.Core.ViewModels.Base.ViewModelBase
	{
		public RootTabViewModel()
		{
			Title = "Root Tabs";
		}
	}
}
