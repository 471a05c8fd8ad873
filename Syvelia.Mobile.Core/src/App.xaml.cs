/*
 * Sets up the app when it is constructed: it registers dependencies with ViewModelLocator,
 * resolves the navigation and AppCenter helpers, and wires MessagingCenter handlers before it
 * shows the root page. A PRELOAD message from LoginViewModel clears the cached vehicle, depot and
 * driver/attendant data. If the user profile then has a customer id, the handler refetches that
 * data through the four services resolved here. AZURE_HUB messages store and register a push
 * token, and NAVIGATE messages pop back to the root. Exceptions in the constructor and in these
 * handlers are caught and dropped.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Syncfusion.Licensing;
using Xamarin.Forms;
using Syvelia.Mobile.Core.Resx;

namespace Syvelia.Mobile.Core
{
    public partial class App : Application
    {
        private readonly INavigationService _navService;

        private readonly IVehicleService _vehicleService;

        private readonly IDepotService _depotService;
        private readonly IOrderService _orderService;
        private readonly ICustomerService _customerService;

        public AppCenterBase AppCenterBase { get; set; }

        public App()
        {
            try
            {
                InitializeComponent();
                Resources["DefaultStringResources"] = new AppResources();
                SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

                // RegisterAll has to run before any Resolve call below, because every later
                // dependency, the root page in InitApp included, comes from the locator.
                ViewModelLocator.RegisterAll();

                _navService = ViewModelLocator.Resolve<NavigationService>();

                AppCenterBase = ViewModelLocator.Resolve<AppCenterBase>();

                // These are kept as locals, so the PRELOAD lambda uses the same instances for
                // every message.
                var vehicleService = ViewModelLocator.Resolve<IVehicleService>();
                var depotService = ViewModelLocator.Resolve<IDepotService>();
                var customerService = ViewModelLocator.Resolve<ICustomerService>();
                var orderService = ViewModelLocator.Resolve<IOrderService>();
                // preload data
                MessagingCenter.Subscribe<LoginViewModel>(this, "PRELOAD", async sender =>
                {
                    // Both are resolved when the message arrives, so the handler reads the profile
                    // that login has just set.
                    var ec = ViewModelLocator.Resolve<ExcecutionContext>();
                    var cacheService = ViewModelLocator.Resolve<CacheService>();
                    // If any link in the chain is null, the result is null, which skips the
                    // refetch but still leaves the caches cleared.
                    int? customerid = ec?.UserProfile?.Customer?.Id;

                    // The caches are cleared before the customer check, so data from an earlier
                    // login does not survive even when no customer id is present.
                    cacheService.GetVehiclesAsync.Clear();
                    cacheService.ApiDepotGetDepotsForCustomerGetAsync.Clear();
                    cacheService.GetCustomerDepots2Async.Clear();
                    cacheService.DriversAttendantsAsync.Attendants.Clear();
                    cacheService.DriversAttendantsAsync.Drivers.Clear();

                    if (customerid.HasValue)
                    {
                        try
                        {
                            // The calls run one after another inside one try, so if GetDepotInfo
                            // throws, pricing and drivers are not fetched again.
                            await vehicleService.Vehicles(true, false);
                            await depotService.GetDepotInfo(false);
                            await customerService.GetCustomerDepotPricing(customerid, false);
                            await orderService.GetIssueDriversAttendants(0, false);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                });

                // InitApp contains no await, so MainPage is already set when this call returns.
                InitApp();

                PushNotificationSubscription();

                NativePlatformErrorsSubscription();
            }
            catch (System.Exception)
            {
            }
        }

        private void NativePlatformErrorsSubscription()
        {

            // The handler body is empty, so these messages are received and ignored.
            MessagingCenter.Subscribe<System.Exception>(this, "NATIVE_ERRORS", (sender) =>
            {
            });

            // Unsubscribing first keeps a single NAVIGATE handler on this App.
            MessagingCenter.Unsubscribe<OrderNavigationModel>(this, "NAVIGATE");

            MessagingCenter.Subscribe<OrderNavigationModel>(this, "NAVIGATE",  async sender =>
            {
                try
                {
                    // The message payload is not read, so every NAVIGATE message simply returns to
                    // the root.
                    await _navService.PopToRootAsync(false);
                }
                catch (System.Exception)
                {
                }
            });
        }

        private void PushNotificationSubscription()
        {
            
            MessagingCenter.Subscribe<PushNotificationToken>(this, "AZURE_HUB", async sender =>
            {
                try
                {
                    var pushService = ViewModelLocator.Resolve<PushNotificationService>();

                     // The token is stored before it is registered, and if storing throws,
                     // registration is skipped.
                     await pushService.PersistPushToken(sender);
                    await pushService.RegisterToken();
                }
                catch (System.Exception)
                {
                }
            });

        }


        public void reset()
        {
            // Builds the root page with its constructor rather than through ViewModelLocator as
            // InitApp does, and replaces the whole current page tree.
            MainPage = new MasterDetailRootPage();
        }

        private async System.Threading.Tasks.Task InitApp()
        {
            var page = ViewModelLocator.Resolve<MasterDetailRootPage>();

            MainPage = page;
        }

        /// <summary>
        /// Nothing runs at start; all setup happens in the constructor.
        /// </summary>
        protected override async void OnStart()
        {
            try
            {
            }
            catch (System.Exception)
            {

            }
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }
    }
}
