// Stand-in for the Forms platform of the Android head (what Forms.Init sets up on a phone): platform
// services over the host's main-thread loop, the device's screen, the system resources and the animation
// ticker. It draws nothing.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Syvelia.Mobile.Host
{
    public sealed class HostPlatformServices : IPlatformServices
    {
        static readonly HttpClient Http = new HttpClient();
        readonly MainThreadLoop _loop;
        readonly TextWriter _output;
        readonly Action _quit;

        public HostPlatformServices(MainThreadLoop loop, TextWriter output, Action quit)
        {
            _loop = loop;
            _output = output;
            _quit = quit;
        }

        public bool IsInvokeRequired => !_loop.IsMainThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => _loop.Post(action);

        public Ticker CreateTicker() => new LoopTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        // The text sizes of an Android phone, in scaled pixels.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 18;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                return null;
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException("The host keeps no isolated store; nothing in the app asks for one.");
        }

        public void OpenUriAction(Uri uri) => _output.WriteLine($"open: {uri}");

        public void StartTimer(TimeSpan interval, Func<bool> callback) => _loop.StartTimer(interval, callback);

        public void QuitApplication() => _quit();

        // Nothing is drawn, so a native control has no size of its own.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }

    /// <summary>A portrait phone screen: 1080 x 1920 pixels at 3 pixels a unit.</summary>
    public sealed class HostDeviceInfo : DeviceInfo
    {
        public HostDeviceInfo()
        {
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    /// <summary>The system's resources: the host's platform adds none to the app's.</summary>
    public sealed class HostSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Animation frames every 16 ms on the main-thread loop while an animation runs.</summary>
    sealed class LoopTicker : Ticker
    {
        int _run;

        protected override void EnableTimer()
        {
            var run = Interlocked.Increment(ref _run);
            Device.StartTimer(TimeSpan.FromMilliseconds(16), () =>
            {
                if (run != Volatile.Read(ref _run))
                    return false;
                SendSignals();
                return run == Volatile.Read(ref _run);
            });
        }

        protected override void DisableTimer() => Interlocked.Increment(ref _run);
    }
}
