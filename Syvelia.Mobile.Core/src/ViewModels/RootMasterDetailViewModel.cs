/*
 * Adds nothing to ViewModelBase beyond a parameterless constructor.
 */
namespace Syvelia.Mobile.Core.ViewModels
{
	public class RootMasterDetailViewModel : ViewModels.Base.ViewModelBase
	{
		public RootMasterDetailViewModel()
		{
		}
	}
}
