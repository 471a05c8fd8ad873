/*
 * Links a view to its view model. The generic form hides the object property with one typed as T.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace VMFirstNav
{
    public interface IViewFor
    {
        object ViewModel { get; set; }
    }

    public interface IViewFor<T> : IViewFor
      where T : ViewModelBase
    {
        new T ViewModel { get; set; }
    }
}
