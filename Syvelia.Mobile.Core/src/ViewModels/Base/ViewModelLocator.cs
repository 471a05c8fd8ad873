/*
 * Builds the app's TinyIoC container and resolves view models, validators, pages and services from
 * it. RegisterAll must run before anything else here, because every other member and the auto-wire
 * callback use the static container it creates. The AutoWireViewModel attached property is the
 * path from XAML to the container. When the property changes on a page, the callback builds a view
 * model type name from the page's type name and sets the resolved instance as the page's
 * BindingContext.
 */
using System;
using System.Globalization;
using System.Reflection;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.Views;
using Xamarin.Forms;
using TinyIoC;
using Microsoft.AppCenter.Analytics;
using Syvelia.Mobile.Core.Models;

namespace Syvelia.Mobile.Core.ViewModels.Base
{
    public static class ViewModelLocator
    {
        /// <summary>
        /// This stays null until RegisterAll runs. Resolve, the register helpers, UnRegister and
        /// auto-wiring all dereference it without a check.
        /// </summary>
        public static TinyIoCContainer _container;

        /// <summary>
        /// Attached property with a default of false. Its change callback fires whenever the value
        /// changes. The callback ignores the new value, so a change to either true or false
        /// triggers the lookup.
        /// </summary>
        public static readonly BindableProperty AutoWireViewModelProperty =
            BindableProperty.CreateAttached("AutoWireViewModel", typeof(bool),
                typeof(ViewModelLocator), default(bool),
                propertyChanged: OnAutoWireViewModelChanged);

        /// <summary>
        /// Static Get and Set accessors in this shape let XAML set the attached property as
        /// ViewModelLocator.AutoWireViewModel.
        /// </summary>
        public static bool GetAutoWireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutoWireViewModelProperty, value);
        }

        public static bool UseMockService { get; set; }

        public static void RegisterAll()
        {
            // Each call creates a fresh container, so earlier registrations, including those added
            // through RegisterSingleton, and any singleton instances already created are dropped.
            _container = new TinyIoCContainer();

            _container.Register<LoginViewModel>();
            _container.Register<CustomerAccountDetailViewModel>();

			_container.Register<VMFirstNav.MasterListNavViewModel>();
            _container.Register<NormalModalViewModel>();
            _container.Register<NormalOneChildViewModel>();
            _container.Register<NormalOneViewModel>();
            _container.Register<RootTabViewModel>();
            _container.Register<TabOneChildViewModel>();
            _container.Register<TabOneViewModel>();
            _container.Register<TabTwoChildViewModel>();
            _container.Register<TabTwoViewModel>();
            _container.Register<TaskOverviewViewModel>();
            // AsSingleton makes every resolve from this container return one shared instance.
            _container.Register<MainMenuViewModel>().AsSingleton();
            _container.Register<PlaceOrderViewModel>();
            _container.Register<DashboardViewModel>();
            _container.Register<CustomerApplicationViewModel>();
            // As a singleton, one ExcecutionContext instance is shared by every object that
            // resolves it.
            _container.Register<ExcecutionContext>().AsSingleton();
            _container.Register<DepotInfoViewModel>().AsSingleton();
            _container.Register<PricingViewModel>();
            _container.Register<VehicleViewModel>();
            _container.Register<OrderSearchViewModel>();
            _container.Register<CameraViewModel>().AsSingleton();
            _container.Register<Voucher>().AsSingleton();
            _container.Register<OrderDetailsViewModel>();
            _container.Register<IssueOrderViewModel>();
            _container.Register<ForgotPasswordViewModel>();
            _container.Register<VehicleSearchViewModel>();
            _container.Register<PinManagementViewModel>();
            _container.Register<PdfWebViewModel>();
            _container.Register<ArchiveOrderSearchViewModel>();
            _container.Register<ContactUsViewModel>();
            _container.Register<QRCodeViewModel>();
            
            _container.Register<AppCenterBase>().AsSingleton();
            _container.Register<PlaceOrderValidations>().AsSingleton();
            _container.Register<PlaceServiceOrderValidations>().AsSingleton();
            _container.Register<ForgotPasswordValidation>().AsSingleton();
            _container.Register<LoginValidations>().AsSingleton();
            _container.Register<CancelOrderValidations>().AsSingleton();
            _container.Register<IssueOrderValidations>().AsSingleton();
            _container.Register<ContactUsValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationOTPValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationContApplicationValidations>().AsSingleton();
            _container.Register<CustApplicationPasswordValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationContApplicationEmptyValidation>().AsSingleton();
            _container.Register<CustApplicationRegistrationBasicDetailValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationAddressValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationPersonalAddressValidations>().AsSingleton();
            _container.Register<CustApplicationRegistrationBankingValidations>().AsSingleton();
            _container.Register<CustApplicationPersonsValidations>().AsSingleton();
            _container.Register<ForgotPasswordSetPasswordValidations>().AsSingleton();

            // Pages registered as singletons are reused each time they are resolved, along with
            // whatever state they hold.
            _container.Register<MainMenuPage>().AsSingleton();
            _container.Register<DashboardPage>().AsSingleton();
            _container.Register<MasterDetailRootPage>().AsSingleton();

            // Resolving the interface creates the implementation on the right, and the container
            // supplies that implementation's constructor dependencies.
            _container.Register<INavigationService, NavigationService>();
            // AsMultiInstance gives a new ServiceBase on every resolve.
            _container.Register<ServiceBase>().AsMultiInstance();
            _container.Register<IAutoMappingService, AutoMappingService>();
            _container.Register<IApiClient, ApiClient>();
            _container.Register<IIdentityService, IdentityService>();
            _container.Register<ICustomerService, CustomerService>();
            _container.Register<IOrderService, OrderService>();
            _container.Register<IVehicleService, VehicleService>();
            _container.Register<IDepotService, DepotService>();
            _container.Register<IDownloadService, DownloadService>();

            _container.Register<CacheService>().AsSingleton();
            _container.Register<PushNotificationService>().AsSingleton();

            // The namespace qualifier is needed because Xamarin.Forms, which is also imported, has
            // its own DependencyService type.
            _container.Register<IDependencyService, Services.DependencyService>();

        }

        /// <summary>
        /// Only the flag changes; the registrations made by RegisterAll stay as they are.
        /// </summary>
        public static void UpdateDependencies(bool useMockServices)
        {
            if (useMockServices)
            {
                UseMockService = true;
            }
            else
            {
                UseMockService = false;
            }
        }

        /// <summary>
        /// Adds a shared-instance registration to the container that already exists. It can only be
        /// called after RegisterAll.
        /// </summary>
        public static void RegisterSingleton<TInterface, T>() where T : class, TInterface where TInterface : class
        {
            _container.Register<TInterface, T>().AsSingleton();
        }

        public static void RegisterSingleton<T>() where T : class
        {
            _container.Register<T>().AsSingleton();
        }

        public static T Resolve<T>() where T : class
        {
            return _container.Resolve<T>();
        }

        /// <summary>
        /// Removes the type's registration from the current container.
        /// </summary>
        public static void UnRegister<T>()
            where T : class
        {
            _container.Unregister<T>();
        }

        /// <summary>
        /// Maps a page type to its view model by name. For example,
        /// Syvelia.Mobile.Core.Views.LoginPage becomes
        /// Syvelia.Mobile.Core.ViewModels.LoginViewModel, looked up in the page's own assembly.
        /// </summary>
        private static void OnAutoWireViewModelChanged(BindableObject bindable,
            object oldValue, object newValue)
        {
            // Bindable objects that are not Elements have no BindingContext to set, so they are
            // ignored.
            var view = bindable as Element;
            if (view == null)
            {
                return;
            }

            var viewType = view.GetType();
            // Every ".Views." segment in the full name is replaced, not only the first one.
            var viewName = viewType.FullName.Replace(".Views.", ".ViewModels.");
            // Including the assembly name makes Type.GetType look in the page's own assembly, not
            // only the calling one.
            var viewAssemblyName = viewType.GetTypeInfo().Assembly.FullName;
            var viewModelName = string.Format(
                CultureInfo.InvariantCulture, "{0}ViewModel, {1}", viewName, viewAssemblyName);

            // The replace acts on the whole assembly-qualified string, so "Page" is also removed
            // from any namespace or assembly name that contains it. For example,
            // MasterDetailRootPage maps to MasterDetailRootViewModel. This overload of
            // Type.GetType returns null rather than throwing when no type matches.
            var viewModelType = Type.GetType(viewModelName.Replace("Page", ""));

            // When no view model type exists, the page keeps whatever BindingContext it already
            // had.
            if (viewModelType == null)

                return;
            // The container builds the view model and its constructor dependencies. A failure to
            // resolve surfaces here as an exception from the container.
            var viewModel = _container.Resolve(viewModelType);
            view.BindingContext = viewModel;
        }
    }
}
