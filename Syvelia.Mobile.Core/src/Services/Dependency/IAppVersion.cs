/*
 * Reports the app version as text and the build as an integer.
 */
namespace Syvelia.Mobile.Core.Services.Dependency
{
    public interface IAppVersion
    {
        string GetVersion();
        int GetBuild();
    }
}
