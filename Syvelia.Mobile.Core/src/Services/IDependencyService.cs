/*
 * Resolves an instance of the reference type T by its type.
 */
namespace Syvelia.Mobile.Core.Services
{
    public interface IDependencyService
    {
        T Get<T>() where T : class;
    }
}
