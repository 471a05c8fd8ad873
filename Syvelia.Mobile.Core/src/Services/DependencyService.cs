/*
 * Resolves a requested service through Xamarin.Forms, always asking for its global instance.
 */
namespace Syvelia.Mobile.Core.Services
{
    public class DependencyService : IDependencyService
    {
        public T Get<T>() where T : class
        {
            return Xamarin.Forms.DependencyService.Get<T>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
        }
    }
}
