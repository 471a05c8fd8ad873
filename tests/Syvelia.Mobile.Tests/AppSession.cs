extern alias api;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Syvelia.Mobile.Core;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Syvelia.Mobile.Host;
using Xamarin.Forms;
using Xunit;

// Forms, the popups, the container and the Essentials stand-in are process-wide: one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syvelia.Mobile.Tests
{
    /// <summary>
    /// The backend replacement on a free loopback port and the app started through the host's own start
    /// code, with what a user does on it: set the shown page's fields, run the commands its buttons bind.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        public const string Password = "Password1!";
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);

        readonly Microsoft.AspNetCore.Builder.WebApplication _backend;
        readonly string _dataFolder;

        AppSession(Microsoft.AspNetCore.Builder.WebApplication backend, string dataFolder, bool startApp)
        {
            _backend = backend;
            _dataFolder = dataFolder;
            ApiUrl = backend.Urls.First();
            if (startApp)
            {
                Host = MobileHost.Start(ApiUrl, dataFolder, Output);
                // A new session is a new device: inputs an earlier test gave the process-wide device go.
                Host.DeviceModel = NewDeviceModel;
                Host.PickedFile = null;
            }
        }

        public string ApiUrl { get; }

        public MobileHost Host { get; private set; }

        /// <summary>What the host printed.</summary>
        public StringWriter Output { get; } = new StringWriter();

        public static AppSession Start() => new AppSession(StartBackend(), NewDataFolder(), true);

        static Microsoft.AspNetCore.Builder.WebApplication StartBackend() =>
            api::SyveliaApi.Program.StartAsync("http://127.0.0.1:0").GetAwaiter().GetResult();

        // The device model before any test sets one.
        static readonly string NewDeviceModel = Xamarin.Essentials.DeviceInfo.Model;

        // Taken before any app starts: the host points the temp folder into its data folder.
        static readonly string DataRoot = Path.Combine(Path.GetTempPath(), "syvelia-tests");

        static string NewDataFolder() => Path.Combine(DataRoot, Guid.NewGuid().ToString("N"));

        /// <summary>Stops the app (the backend and the data folder stay) and starts it again, as a user reopening it.</summary>
        public void Restart()
        {
            Host.Dispose();
            Host = MobileHost.Start(ApiUrl, _dataFolder, Output);
        }

        public Page Shown => Host.CurrentPage;

        public Task<TPage> PageAsync<TPage>() where TPage : Page => Host.WaitForPageAsync<TPage>(Patience);

        /// <summary>Waits for a page of type TPage and returns its view model.</summary>
        public async Task<TViewModel> ShownAsync<TPage, TViewModel>() where TPage : Page
        {
            var page = await PageAsync<TPage>();
            return Host.Invoke(() => (TViewModel)page.BindingContext);
        }

        /// <summary>Sets fields or reads state on the main thread, as the page's bindings would.</summary>
        public void Do(Action action) => Host.Invoke(action);

        public T Get<T>(Func<T> read) => Host.Invoke(read);

        /// <summary>Taps a button bound to command.</summary>
        public void Tap(ICommand command, object parameter = null) => Host.Invoke(() => command.Execute(parameter));

        public async Task UntilAsync(Func<bool> condition, string what = "condition")
        {
            var end = DateTime.UtcNow + Patience;
            while (!Host.Invoke(condition))
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException($"{what} not met; page shown: {Host.Invoke(() => Host.CurrentPage)?.GetType().Name}; errors: {string.Join("; ", Host.Errors)}");
                await Task.Delay(50);
            }
        }

        /// <summary>Waits for the message dialog, returns its text and closes it as the user would.</summary>
        public async Task<string> DialogAsync()
        {
            await UntilAsync(() => PopupNavigation.Instance.PopupStack.Count > 0, "a dialog");
            return Host.Invoke(() =>
            {
                var dialog = PopupNavigation.Instance.PopupStack.Last();
                PopupNavigation.Instance.PopAsync();
                return (string)dialog.GetType().GetProperty("Message").GetValue(dialog);
            });
        }

        /// <summary>Fills the login page and taps Login; returns the view model of the page that follows.</summary>
        public async Task LoginAsync(string user, string password = Password)
        {
            var login = await ShownAsync<LoginPage, LoginViewModel>();
            Do(() =>
            {
                login.User.UserName = user;
                login.User.Password = password;
            });
            Tap(login.LoginCommand);
        }

        /// <summary>
        /// Waits for a customer's login preload to fill the caches (drivers come last), as a user lets it run before
        /// logging out or letting the session expire: a call still running then ends in a 401.
        /// </summary>
        public Task PreloadedAsync() => UntilAsync(() =>
        {
            var cache = ViewModelLocator.Resolve<CacheService>();
            return cache.GetVehiclesAsync.Count > 0 && cache.ApiDepotGetDepotsForCustomerGetAsync.Count > 0
                && cache.GetCustomerDepots2Async.Count > 0 && cache.DriversAttendantsAsync.Drivers.Count > 0;
        }, "the caches filled");

        /// <summary>Taps the side menu's entry of that name.</summary>
        public void Menu(string name)
        {
            var menu = ViewModelLocator.Resolve<MainMenuViewModel>();
            Do(() => menu.MainMenuSelectedItem = menu.MainMenuEntries.Single(e => e.Name == name));
        }

        public string[] MenuNames => Get(() => ViewModelLocator.Resolve<MainMenuViewModel>().MainMenuEntries.Select(e => e.Name).ToArray());

        /// <summary>The mails and SMS the backend has sent (as it printed them), oldest first.</summary>
        public string[] Sent => Backend(s => s.Sent.ToArray());

        /// <summary>Reads the backend's state under its lock, to see what the app's calls left there.</summary>
        public T Backend<T>(Func<api::SyveliaApi.State, T> read)
        {
            var state = (api::SyveliaApi.State)_backend.Services.GetService(typeof(api::SyveliaApi.State));
            lock (state) return read(state);
        }

        public void Dispose()
        {
            Host?.Dispose();
            _backend.StopAsync().GetAwaiter().GetResult();
            _backend.DisposeAsync().AsTask().GetAwaiter().GetResult();
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }
    }
}
