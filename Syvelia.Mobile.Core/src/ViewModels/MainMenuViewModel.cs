/*
 * Builds the app's side menu and turns a menu selection into navigation. LoadData rebuilds
 * MainMenuEntries from the user type, the user-type category id and the user's system functions.
 * The setter of MainMenuSelectedItem maps the chosen entry's NavigationType to a page push, then
 * clears the selection. The logout entry resets the identity profile and removes the "username"
 * and "password" keys that LoginViewModel saves for auto-login, then shows the login page.
 * EmailSupportCommand opens a WhatsApp chat and shows a dialog if that fails.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Threading.Tasks;
using Xamarin.Forms.OpenWhatsApp;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class MainMenuViewModel : ViewModelBase
    {
        private ObservableRangeCollection<MenuEntry> _mainMenuEntries;
        private MenuEntry _selectedMainMenuEntry;
        private readonly IIdentityService _identity;

        public ICommand EmailSupportCommand => new Command(async () => await EmailSupportAsync());

        /// <summary>
        /// Resolves the identity service from the locator and fills the menu straight away, so the
        /// entries reflect the auth state at construction time.
        /// </summary>
        public MainMenuViewModel()
        {
            _identity = ViewModelLocator.Resolve<IIdentityService>();
            LoadData();
        }

        public ObservableRangeCollection<MenuEntry> MainMenuEntries
        {
            get => _mainMenuEntries;
            set
            {
                _mainMenuEntries = value;
                RaisePropertyChanged(() => MainMenuEntries);
            }
        }



        /// <summary>
        /// Selecting an entry both tracks the click and starts navigation. The setter then resets
        /// the selection to null.
        /// </summary>
        public MenuEntry MainMenuSelectedItem
        {
            get => _selectedMainMenuEntry;
            set
            {
                _selectedMainMenuEntry = value;
                if (value != null)
                {
                    // The event name is "MENU_" plus the enum name; for example, PLACE_ORDER gives
                    // "MENU_PLACE_ORDER".
                    TrackEventButtonClick("MENU_" + value.NavigationType);
                    // The navigation calls are not awaited, because a property setter cannot
                    // await, so the setter returns before the push completes.
                    switch (value.NavigationType)
                    {
                        case NavigationPages.ACCOUNT_DETAILS:
                            NavigationService.PushAsync<CustomerAccountDetailViewModel>();
                            break;
                        case NavigationPages.PIN_MANAGEMENT:
                            NavigationService.PushAsync<PinManagementViewModel>();
                            break;
                        case NavigationPages.QRCODE_SCAN:
                            NavigationService.PushAsync<QRCodeViewModel>();
                            break;
                        case NavigationPages.PLACE_ORDER:
                            // The PlaceOrderViewModel singleton is unregistered and registered
                            // again just before the push, so the push resolves it from a fresh
                            // registration.
                            ViewModelLocator.UnRegister<PlaceOrderViewModel>();
                            ViewModelLocator.RegisterSingleton<PlaceOrderViewModel>();
                            NavigationService.PushAsync<PlaceOrderViewModel>();
                            break;
                        case NavigationPages.DEPOT_INFO:
                            NavigationService.PushAsync<DepotInfoViewModel>();
                            break;
                        case NavigationPages.DEPOT_PRICING:
                            NavigationService.PushAsync<PricingViewModel>();
                            break;
                        case NavigationPages.SYSTEM_MANUAL:

                            var filePath = Xamarin.Forms.DependencyService.Get<IFileService>().GetPlatformSpecificDocumentPath(ec.TrainingManualFileName);

                            ViewPdfModel viewPdfModel = new ViewPdfModel
                            {
                                FilePath = filePath,
                                PdfViewType = PdfViewType.VIEW_TRAINING_MANUAL
                            };

                            NavigationService.PushAsync<PdfWebViewModel>(viewPdfModel);

                            break;
                        case NavigationPages.LOGIN:
                            // Removing both SecureStorage keys stops OnApearingAsync in the login
                            // view model from finding saved credentials and logging in again.
                            _identity.ResetLoggedInProfile();
                            SecureStorage.Remove("username");
                            SecureStorage.Remove("password");
                            NavigationService.PopToRootAsync();
                            NavigationService.SwitchDetailPage(ViewModelLocator.Resolve<LoginViewModel>());
                            break;
                        case NavigationPages.ORDER_SEARCH:
                            NavigationService.PushAsync<OrderSearchViewModel>();
                            break;
                        case NavigationPages.VEHICLE_SEARCH:
                            NavigationService.PushAsync<VehicleSearchViewModel>();
                            break;
                    }

                    // Clearing the backing field and raising the change lets the view drop its
                    // highlight, and lets the same entry be chosen again and fire the setter.
                    _selectedMainMenuEntry = null;
                    RaisePropertyChanged(() => MainMenuSelectedItem);
                }
            }
        }

        /// <summary>
        /// The chat opens with "QUERY:" already filled in. Both catch branches show the same
        /// not-supported dialog, whatever the failure was.
        /// </summary>
        private async Task EmailSupportAsync()
        {
            try
            {
                string message = "QUERY:";
                Chat.Open("+15555550100", message);
            }
            catch (FeatureNotSupportedException fbsEx)
            {
                // Feature not supported on device
                await ShowSimpleDialog(NotificationType.Error, "WhatsApp is not supported on this device", "Not supported");
            }
            catch (Exception ex)
            {
                // Other error has occurred.
                await ShowSimpleDialog(NotificationType.Error, "WhatsApp is not supported on this device", "Not supported");
            }
        }

        /// <summary>
        /// With no ec.AuthToken and an existing list, the entries are cleared and nothing is built.
        /// When the list is still null, building goes ahead anyway. For example, a CUSTOMER outside
        /// the DRIVER_CUSTOMER and PETROLATTENDANT_DEPOT categories, with PLACE_ORDERS but not
        /// VIEW_PRICING, gets Account Detail, Place Order, Manage Vehicles, Depot Info, Order
        /// History, Scan QR Code, Manual and Logout.
        /// </summary>
        public void LoadData()
        {
            if (ec.AuthToken == null && MainMenuEntries != null)
            {
                MainMenuEntries.Clear();

                return;
            }

            // A missing category response is replaced by an empty one, so the uptc.Id comparisons
            // below read its default Id instead of failing.
            UserTypeCategoriesResponse uptc = ec.UserProfile.UserTypeCategoriesResponse ?? new UserTypeCategoriesResponse();

            // A new collection is assigned through the setter each time, which raises
            // PropertyChanged so bound lists pick up the whole rebuilt menu.
            MainMenuEntries = new ObservableRangeCollection<MenuEntry>();

            if ((ec.TypeOfUser == UserType.CUSTOMER && uptc.Id != (int)UserTypeCategory.DRIVER_CUSTOMER) || ec.TypeOfUser == UserType.BACK_OFFICE)
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Account Detail", NavigationType = NavigationPages.ACCOUNT_DETAILS });
            }

            if (ec.TypeOfUser == UserType.CUSTOMER && ec.UserHasSystemFunction(SystemFunctions.PLACE_ORDERS))
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Place Order", NavigationType = NavigationPages.PLACE_ORDER });
            }

            if (ec.TypeOfUser == UserType.CUSTOMER && (uptc.Id != (int)UserTypeCategory.DRIVER_CUSTOMER))
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Manage Vehicles", NavigationType = NavigationPages.VEHICLE_SEARCH });
            }

            if (ec.TypeOfUser == UserType.CUSTOMER || ec.TypeOfUser == UserType.BACK_OFFICE)
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Depot Info", NavigationType = NavigationPages.DEPOT_INFO });
            }

            if ((ec.TypeOfUser == UserType.CUSTOMER && ec.UserHasSystemFunction(SystemFunctions.VIEW_PRICING)) || ec.TypeOfUser == UserType.BACK_OFFICE)
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Depot Pricing", NavigationType = NavigationPages.DEPOT_PRICING });
            }

            // Order History is shown for depot users and for the driver category. It is also shown
            // for anyone with any of the three order functions, whatever their user type.
            if (ec.TypeOfUser == UserType.DEPOT || (uptc.Id == (int)UserTypeCategory.DRIVER_CUSTOMER) || (ec.UserHasSystemFunction(SystemFunctions.VIEW_ALL_ORDERS) || ec.UserHasSystemFunction(SystemFunctions.PLACE_ORDERS) || ec.UserHasSystemFunction(SystemFunctions.VIEW_ORDERS)))
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Order History", NavigationType = NavigationPages.ORDER_SEARCH });
            }

            if (ec.TypeOfUser == UserType.DEPOT || (uptc.Id == (int)UserTypeCategory.DRIVER_CUSTOMER) || (uptc.Id == (int)UserTypeCategory.PETROLATTENDANT_DEPOT))
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Pin Management", NavigationType = NavigationPages.PIN_MANAGEMENT });
            }

            // Scan QR Code, Manual and Logout share this one condition, so a user who matches none
            // of these types or categories gets no Logout entry.
            if (ec.TypeOfUser == UserType.CUSTOMER || ec.TypeOfUser == UserType.BACK_OFFICE || ec.TypeOfUser == UserType.DEPOT || (uptc.Id == (int)UserTypeCategory.DRIVER_CUSTOMER) || (uptc.Id == (int)UserTypeCategory.PETROLATTENDANT_DEPOT))
            {
                MainMenuEntries.Add(new MenuEntry { Name = "Scan QR Code", NavigationType = NavigationPages.QRCODE_SCAN });
                MainMenuEntries.Add(new MenuEntry { Name = "Manual", NavigationType = NavigationPages.SYSTEM_MANUAL });
                MainMenuEntries.Add(new MenuEntry { Name = "Logout", NavigationType = NavigationPages.LOGIN });
            }
        }

        /// <summary>
        /// Activator needs a public parameterless constructor; `as Page` returns null when the
        /// created type is not a Page.
        /// </summary>
        private Page CreatePage(Type pageType)
        {
            return Activator.CreateInstance(pageType) as Page;
        }

        /// <summary>
        /// Builds a page showing one icon glyph, centred at size 100 and styled with the app's
        /// "FontIcon" resource.
        /// </summary>
        private static ContentPage CreateDetailDefaultBackgroundPage()
        {
            var grid = new Grid();

            var label = new Label
            {
                Text = "\uE99A",
                FontSize = 100,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)Application.Current.Resources["FontIcon"],
            };

            // The text colour is a dynamic resource, so the label follows later changes to
            // "ComplementColor" instead of copying it once.
            label.SetDynamicResource(Label.TextColorProperty, "ComplementColor");

            grid.Children.Add(label);

            var contentPage = new ContentPage
            {
                Content = grid,
            };

            return contentPage;
        }

        /// <summary>
        /// Holds the data for one menu item. LoadData sets only Name and NavigationType, and only
        /// NavigationType drives the selection switch.
        /// </summary>
        public class MenuEntry
        {
            public string Name { get; set; }

            public string Icon { get; set; }

            public bool UseTransparentNavBar { get; set; }

            public NavigationPages NavigationType { get; set; }

            public ViewModelBase ViewModel { get; set; }

            public Type PageType { get; set; }

            public Func<Page> CreatePage { get; set; }

            public Type NavigationPageType { get; set; }

            public bool IsModal { get; set; }
        }
    }
}
