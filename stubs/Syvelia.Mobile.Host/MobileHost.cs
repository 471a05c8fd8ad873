// Stand-in for the Android head's start (its activity): sets up the Forms platform and the device services
// of the host, creates the app on the main-thread loop, points it at the backend, runs the start lifecycle
// and shows its first page. Program.Main and the tests start the app through MobileHost.Start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using Syvelia.Mobile.Core;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Services.Dependency;
using Syvelia.Mobile.Core.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Syvelia.Mobile.Host
{
    public sealed class MobileHost : IDisposable
    {
        public const string DefaultApiUrl = "http://127.0.0.1:5080";

        readonly MainThreadLoop _loop = new MainThreadLoop();
        readonly TextWriter _output;
        readonly TaskCompletionSource<bool> _stopRequested = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        readonly List<Exception> _errors = new List<Exception>();
        PageTracker _tracker;

        MobileHost(string apiUrl, string dataFolder, TextWriter output)
        {
            ApiUrl = apiUrl;
            DataFolder = dataFolder;
            _output = output;
        }

        /// <summary>The data folder used when none is given: .syvelia-host in the user's home folder.</summary>
        public static string DefaultDataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".syvelia-host");

        public string ApiUrl { get; }

        public string DataFolder { get; }

        public App App { get; private set; }

        /// <summary>The page on top: the top popup, else the top modal page, else the detail's top page.</summary>
        public Page CurrentPage => Invoke(() => _tracker.CurrentPage);

        /// <summary>Raised on the main thread when a page is shown.</summary>
        public event Action<Page> PageShown;

        /// <summary>Exceptions that escaped work on the main thread (a phone would have crashed).</summary>
        public IReadOnlyList<Exception> Errors
        {
            get { lock (_errors) return _errors.ToArray(); }
        }

        /// <summary>Completes when the app asks to quit.</summary>
        public Task StopRequested => _stopRequested.Task;

        /// <summary>The camera and gallery.</summary>
        public MediaImplementation Media => CrossMedia.Current as MediaImplementation;

        /// <summary>The file the file picker gives next; null when the user cancels.</summary>
        public string PickedFile
        {
            get => FilePicker.FilePath;
            set => FilePicker.FilePath = value;
        }

        /// <summary>The device model the app sees (Xamarin.Essentials DeviceInfo.Model).</summary>
        public string DeviceModel
        {
            get => Xamarin.Essentials.DeviceInfo.Model;
            set => Xamarin.Essentials.DeviceInfo.Model = value;
        }

        /// <summary>
        /// Starts the app against the backend at apiUrl, keeping its data in dataFolder, and returns once its
        /// first page is shown. The host prints to output (the console unless given).
        /// </summary>
        public static MobileHost Start(string apiUrl = DefaultApiUrl, string dataFolder = null, TextWriter output = null)
        {
            var host = new MobileHost(apiUrl, Path.GetFullPath(dataFolder ?? DefaultDataFolder), output ?? Console.Out);
            host.Run();
            return host;
        }

        void Run()
        {
            Directory.CreateDirectory(DataFolder);
            // On a phone the app's temp and documents folders are its own (it empties both at login): here
            // they lie in the data folder.
            foreach (var (variable, folder) in new[] { ("TMPDIR", "tmp"), ("HOME", "home") })
            {
                Directory.CreateDirectory(Path.Combine(DataFolder, folder));
                Environment.SetEnvironmentVariable(variable, Path.Combine(DataFolder, folder));
            }
            _loop.UnhandledException += OnUnhandledException;

            HostPlatform.DataFolder = DataFolder;
            HostPlatform.BeginInvokeOnMainThread = _loop.Post;
            HostPlatform.IsMainThread = () => _loop.IsMainThread;
            HostPlatform.Output = _output;
            Xamarin.Forms.OpenWhatsApp.Chat.Output = _output;

            Device.PlatformServices = new HostPlatformServices(_loop, _output, () => _stopRequested.TrySetResult(true));
            Device.Info = new HostDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Xamarin.Forms.DependencyService.Register<ISystemResourcesProvider, HostSystemResourcesProvider>();
            Xamarin.Forms.DependencyService.Register<IFileService, FileService>();
            Xamarin.Forms.DependencyService.Register<IMediaService, MediaService>();
            if (Media != null)
                Media.RootFolder = Path.Combine(DataFolder, "media");

            LoadAppAssemblies(typeof(App).Assembly, new HashSet<string>());

            _output.WriteLine($"host: api {ApiUrl}, data {DataFolder}");
            Invoke(() =>
            {
                App = new App();
                // The app's client is a container singleton made with the code's own endpoint; the host points
                // it at the backend before any page appears.
                ((ApiClient)ViewModelLocator.Resolve<IApiClient>()).BaseUrl = ApiUrl;
                var ec = ViewModelLocator.Resolve<ExcecutionContext>();
                FileService.WritePlaceholderDocuments(ec.TrainingManualFileName, ec.TermsAndConditionsFileName, ec.TermsAndConditionsCancelOrderFileName);

                _tracker = new PageTracker(App, _loop, _output);
                _tracker.PageShown += OnPageShown;
                App.SendStart();
            });
            // The tracker's first look at the page tree was queued behind the start: wait for it.
            Invoke(() => { });
        }

        // As the app's package does on a phone, the app's assemblies are all loaded before it starts, so that
        // Forms finds their [assembly: Dependency] services (the XAML loader among them) in GetAssemblies.
        static void LoadAppAssemblies(Assembly assembly, HashSet<string> seen)
        {
            foreach (var reference in assembly.GetReferencedAssemblies())
            {
                if (!seen.Add(reference.Name))
                    continue;
                Assembly loaded;
                try
                {
                    loaded = Assembly.Load(reference);
                }
                catch (FileNotFoundException)
                {
                    continue;
                }
                LoadAppAssemblies(loaded, seen);
            }
        }

        void OnPageShown(Page page)
        {
            PageShown?.Invoke(page);
        }

        void OnUnhandledException(Exception ex)
        {
            lock (_errors)
                _errors.Add(ex);
            _output.WriteLine($"error: {ex}");
        }

        /// <summary>Runs func on the main thread and returns its result.</summary>
        public T Invoke<T>(Func<T> func)
        {
            if (_loop.IsMainThread)
                return func();
            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            _loop.Post(() =>
            {
                try { result.SetResult(func()); }
                catch (Exception ex) { result.SetException(ex); }
            });
            return result.Task.GetAwaiter().GetResult();
        }

        /// <summary>Runs action on the main thread and waits for it.</summary>
        public void Invoke(Action action) => Invoke(() => { action(); return true; });

        /// <summary>Runs an async action on the main thread (its awaits come back there); completes when it does.</summary>
        public Task RunOnMainThread(Func<Task> action)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            _loop.Post(async () =>
            {
                try
                {
                    await action();
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }

        /// <summary>Waits until a page of type TPage is the page shown (30 s unless given) and returns it.</summary>
        public async Task<TPage> WaitForPageAsync<TPage>(TimeSpan? timeout = null) where TPage : Page
        {
            var shown = new TaskCompletionSource<TPage>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action<Page> onShown = page =>
            {
                if (page is TPage wanted)
                    shown.TrySetResult(wanted);
            };
            PageShown += onShown;
            try
            {
                if (Invoke(() => _tracker.Shown) is TPage current)
                    return current;
                var finished = await Task.WhenAny(shown.Task, Task.Delay(timeout ?? TimeSpan.FromSeconds(30)));
                if (finished != shown.Task)
                    throw new TimeoutException($"{typeof(TPage).Name} was not shown; the page shown is {Invoke(() => _tracker.Shown)?.GetType().Name}.");
                return await shown.Task;
            }
            finally
            {
                PageShown -= onShown;
            }
        }

        /// <summary>Sends the app to sleep, closes any popups and stops the main-thread loop.</summary>
        public void Dispose()
        {
            Invoke(() =>
            {
                App?.SendSleep();
                while (PopupNavigation.Instance.PopupStack.Count > 0)
                    PopupNavigation.Instance.PopAsync(false);
                _tracker?.Dispose();
                // On a phone the app's process ends here and its message subscriptions with it: drop them, so
                // that an app started later in the same process (the tests) is not answered by this one.
                typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });
            _loop.Dispose();
            _output.WriteLine("host: stopped");
        }
    }
}
