/*
 * View model for a form that orders either fuel or a service. OnApearingAsync loads the customer's
 * depot prices, vehicles, fuel depots, service types and drivers, fetching each only while its
 * list is still empty. The Depots list holds copies taken from FuelDepots or from the depots of
 * the selected service. Setters for IsServiceOrder and SelectedService send MessagingCenter
 * messages, and the handlers that InitializeAsync subscribes rebuild Depots in response. Choosing
 * a depot sets CustomerDepotPrice, whose setter recomputes PlaceOrder.TotalPrice. If navigation
 * data is an OrderSearchItemsModel, the form switches to replacing that order: inputs are locked,
 * fields are prefilled, and PlaceOrderAsync calls ReplaceOrder instead of PlaceOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Validators;
using FluentValidation;
using FluentValidation.Results;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class PlaceOrderViewModel : ViewModelBase
    {
        
        /// <summary>
        /// The getter builds a new Command each time it is read, so bindings never share one
        /// instance. PlaceOrderAsync catches its own exceptions, so the async lambda does not let
        /// them escape.
        /// </summary>
        public ICommand PlaceOrderCommand =>
         new Command(async () => await PlaceOrderAsync());

        private readonly INavigationService _navigationService;
        private readonly IOrderService _orderService;
        private readonly IVehicleService _lookupService;
        private readonly IDepotService _depotService;
        private readonly ICustomerService _customerService;
        private readonly PlaceOrderValidations _validations;
        private readonly PlaceServiceOrderValidations _serviceValidations;

        /// <summary>
        /// The navigation service, customer service and both validators come in through the
        /// constructor. The order, vehicle and depot services are resolved from ViewModelLocator
        /// instead.
        /// </summary>
        public PlaceOrderViewModel(INavigationService nav, ICustomerService customerService, PlaceOrderValidations validation, PlaceServiceOrderValidations serviceValidation)
        {
            _navigationService = nav;
            _orderService = ViewModelLocator.Resolve<IOrderService>();
            _lookupService = ViewModelLocator.Resolve<IVehicleService>();
            _depotService = ViewModelLocator.Resolve<IDepotService>();
            _customerService = customerService;
            _validations = validation;
            _serviceValidations = serviceValidation;
        }

        /// <summary>
        /// Shows the fill option when the first entry in Depots allows fill. The IsServiceOrder
        /// setter clears it for service orders, and it is also cleared when replacing an order.
        /// </summary>
        private bool _isVisibleAllowFill;
        public bool IsVisibleAllowFill
        {
            get => _isVisibleAllowFill;
            set
            {
                if (_isVisibleAllowFill == value)
                    return;

                _isVisibleAllowFill = value;
                RaisePropertyChanged(() => IsVisibleAllowFill);
            }
        }

        /// <summary>
        /// The SelectedDepot setter turns this on when a depot is out of stock or has ExtraInfo.
        /// Nothing in this class sets it back to false.
        /// </summary>
        private bool _isVisibleOutOfStock;
        public bool IsVisibleOutOfStock
        {
            get => _isVisibleOutOfStock;
            set
            {
                if (_isVisibleOutOfStock == value)
                    return;

                _isVisibleOutOfStock = value;
                RaisePropertyChanged(() => IsVisibleOutOfStock);
            }
        }

        private string _orderType;
        /// <summary>
        /// Computed from IsServiceOrder and has no setter. The IsServiceOrder setter raises the
        /// change notification for it.
        /// </summary>
        public string OrderType
        {
            get
            {
                if (IsServiceOrder)
                {
                    return "Service order";
                }
                else
                    return "Fuel Order";

            }
        }
        /// <summary>
        /// Switching this flag also changes the depot list and the fill state, as well as the
        /// label.
        /// </summary>
        private bool _isServiceOrder;
        public bool IsServiceOrder
        {
            get => _isServiceOrder;
            set
            {
                if (_isServiceOrder == value)
                    return;
                _isServiceOrder = value;
                RaisePropertyChanged(() => IsServiceOrder);
                RaisePropertyChanged(() => OrderType);

                // Switching to fuel clears the service and depot choices. If fuel depots are
                // already cached, it sends "loadfueldepots" to refill Depots from them.
                // LoadDepotList contains no await, so the handler finishes inside Send and the
                // next line reads the rebuilt list.
                if (IsServiceOrder == false)
                {
                    SelectedService = null;
                    SelectedDepot = null;

                    if (FuelDepots.Count > 0)
                    {
                        MessagingCenter.Send(this, "loadfueldepots");
                        IsVisibleAllowFill = Depots.Count > 0 && Depots[0].AllowFill;
                    }
                }
                else
                {
                    // A service order cannot be a fill. Clearing FillProxy sets PlaceOrder.Fill to
                    // false and turns litres entry back on.
                    IsVisibleAllowFill = false;
                    FillProxy = false;
                }
            }
        }

        /// <summary>
        /// This flag and the other Is...Enabled flags below all start true. Only the replace branch
        /// of OnApearingAsync turns them off, apart from IsDepotSelectionEnabled, which is also off
        /// while OnApearingAsync loads. Nothing in this class turns them back on.
        /// </summary>
        private bool _IsCommentEnabled = true;
        public bool IsCommentEnabled
        {
            get => _IsCommentEnabled;
            set
            {
                if (_IsCommentEnabled == value)
                    return;

                _IsCommentEnabled = value;
                RaisePropertyChanged(() => IsCommentEnabled);

            }
        }

        private bool _isDepotSelectionEnabled = true;
        public bool IsDepotSelectionEnabled
        {
            get => _isDepotSelectionEnabled;
            set
            {
                if (_isDepotSelectionEnabled == value)
                    return;

                _isDepotSelectionEnabled = value;
                RaisePropertyChanged(() => IsDepotSelectionEnabled);

            }
        }
        private bool _isServiceSelectionEnabled = true;
        public bool IsServiceSelectionEnabled
        {
            get => _isServiceSelectionEnabled;
            set
            {
                if (_isServiceSelectionEnabled == value)
                    return;

                _isServiceSelectionEnabled = value;
                RaisePropertyChanged(() => IsServiceSelectionEnabled);

            }
        }
        private bool _isDirectionEnabled = true;
        public bool IsDirectionEnabled
        {
            get => _isDirectionEnabled;
            set
            {
                if (_isDirectionEnabled == value)
                    return;

                _isDirectionEnabled = value;
                RaisePropertyChanged(() => IsDirectionEnabled);

            }
        }
        private bool _isVehicleEnabled = true;
        public bool IsVehicleEnabled
        {
            get => _isVehicleEnabled;
            set
            {
                if (_isVehicleEnabled == value)
                    return;

                _isVehicleEnabled = value;
                RaisePropertyChanged(() => IsVehicleEnabled);

            }
        }
        private bool _isOrderNumberEnabled = true;
        public bool IsOrderNumberEnabled
        {
            get => _isOrderNumberEnabled;
            set
            {
                if (_isOrderNumberEnabled == value)
                    return;

                _isOrderNumberEnabled = value;
                RaisePropertyChanged(() => IsOrderNumberEnabled);

            }
        }
        private bool _isQuantityEnabled = true;
        public bool IsQuantityEnabled
        {
            get => _isQuantityEnabled;
            set
            {
                if (_isQuantityEnabled == value)
                    return;

                _isQuantityEnabled = value;
                RaisePropertyChanged(() => IsQuantityEnabled);

            }
        }
        private bool _isServiceTypeEnabled = true;
        public bool IsServiceTypeEnabled
        {
            get => _isServiceTypeEnabled;
            set
            {
                if (_isServiceTypeEnabled == value)
                    return;

                _isServiceTypeEnabled = value;
                RaisePropertyChanged(() => IsServiceTypeEnabled);

            }
        }

        /// <summary>
        /// Holds the note shown after the litres value. FillProxy sets it to the estimate text when
        /// Fill is on and to an empty string when Fill is off.
        /// </summary>
        private string _estimated;
        public string Estimated
        {
            get => _estimated;
            set
            {
                if (_estimated == value)
                    return;

                _estimated = value;
                RaisePropertyChanged(() => Estimated);
            }
        }
        /// <summary>
        /// Runs only when the value actually changes. Disabling sets Litres to the customer's
        /// FillAmount, or 500 if that is not available; enabling resets Litres to 0.
        /// CalculateTotalPrice is not called here, so TotalPrice is not updated.
        /// </summary>
        private bool _isEnabledOrderLitres = true;
        public bool IsEnabledOrderLitres
        {
            get => _isEnabledOrderLitres;
            set
            {
                if (_isEnabledOrderLitres == value)
                    return;

                _isEnabledOrderLitres = value;
                RaisePropertyChanged(() => IsEnabledOrderLitres);

                if (IsEnabledOrderLitres == false)
                {
                    PlaceOrder.Litres = ec.UserProfile?.Customer?.FillAmount ?? 500;
                }
                else
                {
                    PlaceOrder.Litres = 0;
                }
            }
        }
        private ObservableRangeCollection<VehicleModel> _vehicles = new ObservableRangeCollection<VehicleModel>();
        /// <summary>
        /// Forwards to PlaceOrder.Fill. Turning fill on disables litres entry, which sets Litres to
        /// the fill amount, and shows the estimate note. Turning it off clears both.
        /// </summary>
        public bool FillProxy
        {
            get => PlaceOrder.Fill;
            set
            {
                if (PlaceOrder.Fill == value)
                    return;

                PlaceOrder.Fill = value;

                RaisePropertyChanged(() => FillProxy);

                IsEnabledOrderLitres = !value;
                if (IsEnabledOrderLitres == true)
                {
                    Estimated = string.Empty;
                }
                else
                {
                    Estimated = " (Value in litres is an estimate.)";
                }

            }
        }


        public ObservableRangeCollection<VehicleModel> Vehicles
        {
            get
            {
                if (_vehicles == null)
                {
                    _vehicles = new ObservableRangeCollection<VehicleModel>();
                }
                return _vehicles;
            }
            set
            {
                _vehicles = value;
                RaisePropertyChanged(() => Vehicles);
            }
        }
        /// <summary>
        /// Built once on first read with two entries, North then South. Each Id is the integer
        /// value of the matching Direction member.
        /// </summary>
        List<OrderDirection> _orderDirection;
        public List<OrderDirection> OrderDirections
        {
            get
            {
                if (_orderDirection == null)
                {
                    _orderDirection = new List<OrderDirection>();
                    _orderDirection.Add(new OrderDirection
                    {
                        Description = Direction.North.ToString(),
                        Id = (int)Direction.North
                    });
                    _orderDirection.Add(new OrderDirection
                    {
                        Description = Direction.South.ToString(),
                        Id = (int)Direction.South
                    });
                }

                return _orderDirection;
            }
        }
        /// <summary>
        /// Optional: PlaceOrderAsync copies its Id with a null-conditional read, so an empty choice
        /// sends a null DirectionId.
        /// </summary>
        OrderDirection _selectedDirection;
        public OrderDirection SelectedDirection
        {
            get => _selectedDirection;
            set
            {

                _selectedDirection = value;
                RaisePropertyChanged(() => SelectedDirection);

            }
        }

        VehicleModel _selectedVehicle;
        public VehicleModel SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                _selectedVehicle = value;
                RaisePropertyChanged(() => SelectedVehicle);
            }
        }
        /// <summary>
        /// This is the list the user picks from. LoadDepotList rebuilds it with copies, while
        /// FuelDepots and ServiceDepots hold the data fetched from the services.
        /// </summary>
        ObservableRangeCollection<DepotModel> _depots = new ObservableRangeCollection<DepotModel>();
        public ObservableRangeCollection<DepotModel> Depots
        {
            get
            {
                if (_depots == null)
                {
                    _depots = new ObservableRangeCollection<DepotModel>();
                }
                return _depots;
            }
            set
            {
                _depots = value;
                RaisePropertyChanged(() => Depots);
            }
        }

        ObservableRangeCollection<DepotModel> _fueldepots = new ObservableRangeCollection<DepotModel>();
        public ObservableRangeCollection<DepotModel> FuelDepots
        {
            get
            {
                if (_fueldepots == null)
                {
                    _fueldepots = new ObservableRangeCollection<DepotModel>();
                }
                return _fueldepots;
            }
            set
            {
                _fueldepots = value;
                RaisePropertyChanged(() => FuelDepots);
            }
        }

        /// <summary>
        /// Caches depots for each service, and entries are told apart by ServiceId. The
        /// "servicedepots" handler adds one service's depots only when no entry with that ServiceId
        /// exists yet.
        /// </summary>
        ObservableRangeCollection<DepotModel> _servicedepots;
        public ObservableRangeCollection<DepotModel> ServiceDepots
        {
            get
            {
                if (_servicedepots == null)
                {
                    _servicedepots = new ObservableRangeCollection<DepotModel>();
                }
                return _servicedepots;
            }
            set
            {
                _servicedepots = value;
                RaisePropertyChanged(() => ServiceDepots);
            }
        }
        DepotModel _selectedDepot;
        public DepotModel SelectedDepot
        {
            get => _selectedDepot;
            set
            {

                _selectedDepot = value;
                RaisePropertyChanged(() => SelectedDepot);

                // The text is appended to the selected depot's own OutOfStockMessage. That depot
                // is a copy made by LoadDepotList, so rebuilding Depots brings back the source
                // text.
                if (SelectedDepot != null && SelectedDepot.IsDepotOutOfStock)
                {
                    IsVisibleOutOfStock = true;
                    if (!string.IsNullOrEmpty(SelectedDepot.ExtraInfo) )
                    {
                        SelectedDepot.OutOfStockMessage = SelectedDepot.OutOfStockMessage + "\n" + SelectedDepot.ExtraInfo;
                    }
                }                
                else if (SelectedDepot != null && !string.IsNullOrEmpty(SelectedDepot.ExtraInfo))
                {
                    IsVisibleOutOfStock = true;
                    SelectedDepot.OutOfStockMessage = SelectedDepot.ExtraInfo;
                }

                // Finds the price row for the depot by Id. If there is no matching row, or the
                // depot is null, the price becomes null, and the CustomerDepotPrice setter then
                // empties TotalPrice.
                if (SelectedDepot != null)
                {
                    CustomerDepotPrice = CustomerDepotPrices.FirstOrDefault(t => t.DepotId == SelectedDepot.Id);
                }
                else
                    CustomerDepotPrice = null;
            }
        }

        /// <summary>
        /// The getter never returns null, so the null checks elsewhere always pass. Replace mode
        /// therefore depends only on Id being non-zero.
        /// </summary>
        OrderSearchItemsModel _orderToReplace;
        public OrderSearchItemsModel OrderToReplace
        {
            get
            {
                if (_orderToReplace == null)
                {
                    _orderToReplace = new OrderSearchItemsModel();
                }
                return _orderToReplace;
            }
            set
            {
                _orderToReplace = value;
                RaisePropertyChanged(() => OrderToReplace);
            }
        }

        DriverAttenandantModel _driverAttendant;
        /// <summary>
        /// Created lazily on first read. Assigning a new model also raises a change for its Drivers
        /// list, so bindings to that list refresh.
        /// </summary>
        public DriverAttenandantModel DriverAttendant
        {
            get
            {
                if (_driverAttendant == null)
                {
                    _driverAttendant = new DriverAttenandantModel();
                }
                return _driverAttendant;
            }
            set
            {
                _driverAttendant = value;
                RaisePropertyChanged(() => DriverAttendant);
                RaisePropertyChanged(() => DriverAttendant.Drivers);
            }
        }

        DriverAttendantItem _selectedDriver;
        public DriverAttendantItem SelectedDriver
        {
            get => _selectedDriver;
            set
            {

                _selectedDriver = value;
                RaisePropertyChanged(() => SelectedDriver);

            }
        }


        PlaceOrderModel _placeOrder = new PlaceOrderModel();
        public PlaceOrderModel PlaceOrder
        {
            get
            {
                if (_placeOrder == null)
                {
                    _placeOrder = new PlaceOrderModel();
                }
                return _placeOrder;
            }
            set
            {
                _placeOrder = value;
                RaisePropertyChanged(() => PlaceOrder);
            }
        }
        public async Task SearchDepotAsync(object sender, object args)
        {
        }

        /// <summary>
        /// Guards against submitting twice. It is set before the service call and reset only in the
        /// general error branches of PlaceOrderAsync. The on-hold, in-active and no-stock branches
        /// leave it true and navigate away.
        /// </summary>
        public bool OrderPlaced { get; set; }

        /// <summary>
        /// The validator is chosen by IsServiceOrder and checks the whole view model. On success,
        /// the selections are copied into PlaceOrder and the order is either placed or replaced.
        /// Either way the page then returns to the root and opens the order search.
        /// </summary>
        public async Task PlaceOrderAsync()
        {
            try
            {
                IsBusy = true;
                TrackEventButtonClick("PLACE_ORDER");
                ValidationResult results = null;
                if (IsServiceOrder)
                {
                    results = await _serviceValidations.ValidateAsync(this);
                }
                else
                {
                    results = await _validations.ValidateAsync(this);
                }


                if (results.IsValid)
                {
                    IsBusy = true;

                    // SelectedDepot and SelectedVehicle are read without null checks, and so is
                    // SelectedService for service orders. They must therefore be set whenever
                    // validation passes.
                    PlaceOrder.DepotId = SelectedDepot.Id;
                    PlaceOrder.VehicleId = SelectedVehicle.Id;
                    PlaceOrder.DirectionId = SelectedDirection?.Id;
                    PlaceOrder.IsServiceOrder = IsServiceOrder;

                    if (IsServiceOrder)
                    {
                        PlaceOrder.ServiceId = SelectedService.Id;
                    }

                    // DriverId is set only when a driver is chosen. Otherwise PlaceOrder keeps
                    // whatever value it already holds.
                    if (SelectedDriver != null)
                    {
                        PlaceOrder.DriverId = SelectedDriver.Id;
                    }

                    // A zero Id means a new order. Otherwise ReplaceOrder is sent the existing Id
                    // and the order type as an int, and PlaceOrder is not sent. If OrderPlaced is
                    // already true, neither call runs, but navigation still happens.
                    if (OrderPlaced == false && (OrderToReplace == null || OrderToReplace.Id == 0))
                    {
                        OrderPlaced = true;
                        await _orderService.PlaceOrder(PlaceOrder);
                        await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAPlaceOrderSuccess);
                    }
                    else
                    {
                        if (OrderPlaced == false)
                        {
                            OrderPlaced = true;
                            await _orderService.ReplaceOrder(OrderToReplace.Id, (int)OrderToReplace.OrderType);
                            await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAPlaceOrderSuccess);
                        }
                    }

                    // The injected navigation service and the inherited NavigationService are both
                    // used here: pop to the root first, then push the search page.
                    await _navigationService.PopToRootAsync();

                    await NavigationService.PushAsync<OrderSearchViewModel>();
                }
                else
                {
                    // Each FluentValidation failure goes on its own line. Its ToString gives the
                    // error message.
                    string errors = string.Join(System.Environment.NewLine, results.Errors);
                    await ShowSimpleDialog(NotificationType.Warning, errors);
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;

                // A 400 response is sorted by phrases in the inner exception's message. The first
                // phrase found picks the dialog, and those three cases leave the page.
                if (ex is ServiceException && ((ServiceException)ex).HttpStatusCode == 400)
                {
                    if (ex?.InnerException?.Message?.Contains("on hold") == true)
                    {
                        await ShowSimpleDialog(NotificationType.Error, "Please note that you are placed on hold and cannot place any orders!");
                        await _navigationService.PopToRootAsync();
                        await NavigationService.PushAsync<OrderSearchViewModel>();
                    }
                    else if (ex?.InnerException?.Message?.Contains("In-active") == true)
                    {
                        await ShowSimpleDialog(NotificationType.Error, "Customer In-active!");
                        await _navigationService.PopToRootAsync();
                        await NavigationService.PushAsync<OrderSearchViewModel>();
                    }
                    else if (ex?.InnerException?.Message?.Contains("no stock") == true)
                    {
                        await ShowSimpleDialog(NotificationType.Error, $"Your order contains a depot({SelectedDepot.Name}) that does not allow orders because they currently have no stock!");
                        await _navigationService.PopToRootAsync();
                        await NavigationService.PushAsync<OrderSearchViewModel>();
                    }
                    else
                    {
                        // Any other 400 resets OrderPlaced so the user can try again.
                        OrderPlaced = false;
                        await TrackErrorShowDialog(ex, ex.Message);
                    }
                }
                else if (ex is ServiceException && ((ServiceException)ex).Action == ServiceExceptionActions.SUPPRESS_ERROR)
                {
                    await _navigationService.PopToRootAsync();

                    await NavigationService.PushAsync<OrderSearchViewModel>();
                }
                else
                {
                    OrderPlaced = false;
                    await TrackErrorShowDialog(ex, ex.Message);
                }
            }

        }


        ObservableRangeCollection<ServiceModel> _services = new ObservableRangeCollection<ServiceModel>();
        public ObservableRangeCollection<ServiceModel> Services
        {
            get
            {
                return _services;
            }
            set
            {
                if (_services == value)
                    return;
                _services = value;
                RaisePropertyChanged(() => Services);
            }
        }

        ServiceModel _selectedService;
        /// <summary>
        /// Only a non-null service sends "servicedepots", which loads that service's depots into
        /// Depots. Clearing it when switching to fuel sends nothing.
        /// </summary>
        public ServiceModel SelectedService
        {
            get
            {
                return _selectedService;
            }
            set
            {
                if (_selectedService == value)
                    return;

                _selectedService = value;
                RaisePropertyChanged(() => SelectedService);

                if (SelectedService != null)
                {
                    MessagingCenter.Send(this, "servicedepots");
                }
            }
        }
        /// <summary>
        /// Runs on every appearance. Lists that are already filled are reused, but Depots is
        /// rebuilt from FuelDepots every time, which clears SelectedDepot. Depot selection stays
        /// disabled until the vehicles and fuel depots are in.
        /// </summary>
        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("PLACE_ORDER");
                IsBusy = true;
                IsDepotSelectionEnabled = false;

                var customerId = ec?.UserProfile?.Customer?.Id;

                if (CustomerDepotPrices.Count == 0)
                {
                    try
                    {
                        // If the pricing call fails, HandleErrorRetryExecution decides what
                        // happens. False ends loading here; true makes one more attempt, and a
                        // failure on that attempt goes to the outer catch.
                        CustomerDepotPrices = await _customerService.GetCustomerDepotPricing(customerId);
                    }
                    catch (Exception ex)
                    {
                        var result = await HandleErrorRetryExecution(ex);
                        if (result == false)
                        {
                            IsBusy = false;
                            return;
                        }
                        else
                        {
                            CustomerDepotPrices = await _customerService.GetCustomerDepotPricing(customerId);
                        }
                    }
                }

                if (Vehicles.Count == 0)
                {
                    Vehicles.AddRange(await _lookupService.Vehicles(true));
                }

                if (FuelDepots.Count == 0)
                {
                    FuelDepots.AddRange(await _depotService.GetDepotInfo());
                }

                IsDepotSelectionEnabled = true;

                // Rebuilding Depots here also clears SelectedDepot, and so clears
                // CustomerDepotPrice and TotalPrice.
                await LoadDepotList(FuelDepots.ToList());

                if (Services.Count == 0)
                {
                    Services.AddRange(await _orderService.GetServiceOrderTypes());
                }

                if (Depots.Count > 0)
                {
                    IsVisibleAllowFill = Depots[0].AllowFill;
                }

                if (DriverAttendant.Drivers.Count() == 0)
                {
                    DriverAttendant = await _orderService.GetIssueDriversAttendants(orderId: 0);
                }

                // Replace mode. The order type decides IsServiceOrder; for a service order,
                // setting it also clears fill. The depot and vehicle are then matched by name and
                // registration with a case-insensitive comparison, and every input is locked.
                if (OrderToReplace != null && OrderToReplace.Id != 0)
                {
                    IsVisibleAllowFill = false;
                    IsServiceOrder = OrderToReplace.OrderType == OrderTypeInternal.Service;
                    IsCommentEnabled = false;
                    IsDepotSelectionEnabled = false;
                    IsServiceSelectionEnabled = false;
                    IsServiceTypeEnabled = false;
                    IsQuantityEnabled = false;
                    IsDirectionEnabled = false;
                    IsVehicleEnabled = false;
                    IsOrderNumberEnabled = false;
                    // This sets Litres to the fill amount. The next assignments then overwrite it
                    // with the litres issued on the order, so the order of these lines matters.
                    IsEnabledOrderLitres = false;
                    PlaceOrder.OrderNumber = OrderToReplace.OrderNumber;
                    SelectedDepot = Depots.Where(t => t.Name.ToLower() == OrderToReplace.DepotName.ToLower()).FirstOrDefault();
                    SelectedVehicle = Vehicles.Where(t => t.Vrn.ToLower() == OrderToReplace.TruckRegistrationNumber.ToLower()).FirstOrDefault();
                    PlaceOrder.Litres = OrderToReplace.LitresIssued;
                    if (IsServiceOrder)
                    {
                        if (Services.Count > 0)
                        {
                            // Choosing the first service sends "servicedepots". That handler
                            // rebuilds Depots from the service's depots and picks the depot by
                            // name again, since the match made above came from the fuel list.
                            SelectedService = Services[0];
                        }
                    }
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAErrorLoadingVehiclesOrDepots);
            }
        }

        /// <summary>
        /// Stores the order to replace when navigation data is of that type. It also registers the
        /// three message handlers that the setters above depend on, so it must run before those
        /// setters send anything.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                if (navigationData != null)
                {
                    if (navigationData is OrderSearchItemsModel)
                    {
                        OrderToReplace = (OrderSearchItemsModel)navigationData;
                    }
                }


                // The subscription has no source filter, so a "CALC" message sent by any
                // PlaceOrderViewModel recalculates TotalPrice.
                MessagingCenter.Subscribe<PlaceOrderViewModel>(this, "CALC", async (sender) =>
                {
                    CalculateTotalPrice();

                });

                MessagingCenter.Subscribe<PlaceOrderViewModel>(this, "servicedepots", async (sender) =>
                {
                    if (SelectedService != null)
                    {
                        try
                        {
                            IsBusy = true;
                            var serviceid = SelectedService.Id;
                            // The service's depots are fetched on every message, even when
                            // ServiceDepots already holds them.
                            var depots = await _depotService.GetDepotServices(serviceid);

                            if (ServiceDepots.Where(t => t.ServiceId == serviceid).Count() == 0)
                            {
                                ServiceDepots.AddRange(depots);
                            }


                            // Only the depots of the current service are passed on, so cached
                            // depots of other services never appear in Depots.
                            var clean = ServiceDepots.Where(t => t.ServiceId == serviceid).ToList();

                            await LoadDepotList(clean);
                            if (OrderToReplace != null && OrderToReplace.Id != 0)
                            {
                                SelectedDepot = Depots.Where(t => t.Name.ToLower() == OrderToReplace.DepotName.ToLower()).FirstOrDefault();
                            }
                            IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            await TrackErrorShowDialog(ex, AppResources.SYVELIAErrorLoadingVehiclesOrDepots);
                        }
                    }
                });

                MessagingCenter.Subscribe<PlaceOrderViewModel>(this, "loadfueldepots", async (sender) =>
                {
                    await LoadDepotList(FuelDepots.ToList());

                });
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }



        List<CustomerDepotPriceModel> _customerDepotPrices = new List<CustomerDepotPriceModel>();
        /// <summary>
        /// OnApearingAsync fetches prices only while this list is empty. The setter ignores
        /// assigning the same list instance again.
        /// </summary>
        public List<CustomerDepotPriceModel> CustomerDepotPrices
        {
            get
            {
                return _customerDepotPrices;
            }
            set
            {
                if (_customerDepotPrices == value)
                    return;
                _customerDepotPrices = value;
                RaisePropertyChanged(() => CustomerDepotPrices);
            }
        }




        CustomerDepotPriceModel _customerDepotPrice;
        /// <summary>
        /// Every real change recomputes TotalPrice, so picking a depot updates the shown total
        /// straight away.
        /// </summary>
        public CustomerDepotPriceModel CustomerDepotPrice
        {
            get
            {
                return _customerDepotPrice;
            }
            set
            {
                if (_customerDepotPrice == value)
                    return;
                _customerDepotPrice = value;
                RaisePropertyChanged(() => CustomerDepotPrice);
                CalculateTotalPrice();
            }
        }

        /// <summary>
        /// Recomputed when CustomerDepotPrice changes or a "CALC" message arrives. It does not run
        /// when Litres alone changes. The product is rounded to cents. For example, a Price of 1.5
        /// and 400 Litres with a CurrencyLabel of "$" give "$600". double.ToString follows the
        /// current culture, so the decimal separator follows the device.
        /// </summary>
        private void CalculateTotalPrice()
        {
            // With no price row for the depot, TotalPrice is emptied instead of showing zero.
            if (CustomerDepotPrice == null)
            {
                PlaceOrder.TotalPrice = "";
            }
            else
            {
                double price = Math.Round(CustomerDepotPrice.Price * PlaceOrder.Litres, 2);
                PlaceOrder.TotalPrice = $"{CustomerDepotPrice.CurrencyLabel}{price.ToString()}";
            }
        }
        /// <summary>
        /// Setting SelectedDepot to null first also clears the price and the total. The list is
        /// then emptied one item at a time and refilled with fresh copies, so changes made to the
        /// previous copies are lost.
        /// </summary>
        private async Task LoadDepotList(List<DepotModel> depots)
        {
            if (Depots != null && Depots.Count > 0)
            {
                SelectedDepot = null;

                // The Count check above guarantees at least one item, so RemoveAt(0) is safe on
                // the first pass. Each removal raises its own collection change.
                do
                {
                    _depots.RemoveAt(0);

                } while (_depots.Count > 0);
            }

            List<DepotModel> newdepots = new List<DepotModel>();
            // Each entry is a new DepotModel with Id, Name, AllowFill and the stock fields copied
            // from the source.
            foreach (var d in depots)
            {
                DepotModel dm = new DepotModel
                {
                    Id = d.Id,
                    Name = d.Name,
                    AllowFill = d.AllowFill,
                    IsDepotOutOfStock = d.IsDepotOutOfStock,
                    OutOfStockMessage = d.OutOfStockMessage,
                    ExtraInfo = d.ExtraInfo
                };
                newdepots.Add(dm);
            }
            // The copies do not carry ServiceId, so the entries in Depots cannot be matched back
            // to a service.
            Depots.AddRange(newdepots);

        }

        /// <summary>
        /// Keeps the values that start with the typed text, ignoring case under the current
        /// culture. For example, "ab" keeps "Abbey" but not "Crab", and empty text keeps every
        /// value.
        /// </summary>
        public Func<string, IEnumerable<string>, IEnumerable<string>>
             SortingAlgorithm { get; } =
             (text, values) => values.Where
             (x => x.StartsWith(text,
             StringComparison.CurrentCultureIgnoreCase));


    }
}
