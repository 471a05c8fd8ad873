/*
 * Adds nothing to ViewModelBase beyond a parameterless constructor.
 */
namespace Syvelia.Mobile.Core.ViewModels
{
    public class TermsAndConditionsViewModel : Syvelia.Mobile.Core.ViewModels.Base.ViewModelBase
    {
        public TermsAndConditionsViewModel()
        {
        }
    }
}
