/*
 * Drives a paged order search screen. SearchOrderAsync copies the chosen status, order type,
 * vehicle, search text and role-based customer, depot or date filters into one reused OrderSearch
 * request. It then calls the order service and replaces AllOrders, the title and the paging flags
 * with the result. Several filter setters start that search themselves without awaiting it. The
 * firstLoad flag, set when a search begins, stops the "All" entries from searching before the
 * first search has run. InitializeAsync fills the status list and selects "All Statuses";
 * OnApearingAsync then loads vehicles and searches if no orders are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <inheritdoc />
    /// <summary>
    /// Order search view model.
    /// </summary>
    public class OrderSearchViewModel : ViewModelBase
    {
        /// <summary>
        /// Used by SearchOrderAsync for every search, and by OrderSelectAsync to load the full
        /// order before the approve-issued route.
        /// </summary>
        private readonly IOrderService _orderService;
        /// <summary>
        /// The depot and customer services are read only by SetBackOfficeOrderSearchRequest, which
        /// fills the Depots and Customers pick lists.
        /// </summary>
        private readonly IDepotService _depotService;
        private readonly ICustomerService _customerService;
        /// <summary>
        /// Serves the vehicle autocomplete in VehicleSearch and OnApearingAsync. Unlike the other
        /// services, it is resolved through ViewModelLocator in the constructor rather than passed
        /// in.
        /// </summary>
        private readonly IVehicleService _lookupService;
        
        #region Properties
        /// <summary>
        /// Default date window for back office searches: from 30 days before this view model was
        /// created up to that moment, both in local time.
        /// </summary>
        private DateTime _minDate = DateTime.Now.AddDays(-30);
        private DateTime _maxDate = DateTime.Now;


        /// <summary>
        /// Search order command.
        /// </summary>
        /// <value>The search order command.</value>
        public ICommand SearchOrderCommand => new Command(async () => await SearchOrderAsync(PageOperation.DEFAULT));

        /// <summary>
        /// Order select command.
        /// </summary>
        /// <value>The order selected.</value>
        public ICommand OrderSelectCommand => new Command<object>(async selectedOrder => await OrderSelectAsync(selectedOrder));

        /// <summary>
        /// Order next command.
        /// </summary>
        /// <value>The order next.</value>
        public ICommand OrderNextCommand => new Command<object>(async selectedOrder => await SearchOrderAsync(PageOperation.NEXT));

        /// <summary>
        /// Order previous command.
        /// </summary>
        /// <value>The order previous.</value>
        public ICommand OrderPreviousCommand => new Command<object>(async selectedOrder => await SearchOrderAsync(PageOperation.PREVIOUS));

        /// <summary>
        /// Place order command.
        /// </summary>
        /// <value>The place order command.</value>
        public ICommand PlaceOrderCommand => new Command<object>(async selectedOrder => await PlaceOrderAsync());


        /// <summary>
        /// Set true by SetUISecurity for admins; no code here sets it back to false.
        /// </summary>
        bool _isVisibleBackOffice;

        /// <summary>
        /// Gets or sets a value indicating whether UI back office is visible.
        /// </summary>
        /// <value><c>true</c> if is visible back office; otherwise, <c>false</c>.</value>
        public bool IsVisibleBackOffice
        {
            get => _isVisibleBackOffice;
            set
            {
                if (_isVisibleBackOffice == value)
                {
                    return;
                }

                _isVisibleBackOffice = value;
                RaisePropertyChanged(() => IsVisibleBackOffice);
            }
        }


        /// <summary>
        /// Recomputed by SetUISecurity after every successful search, and true only for customers.
        /// </summary>
        bool _isVisiblePlaceOrder;

        /// <summary>
        /// Gets or sets a value indicating whether the UI place order button visible.
        /// </summary>
        /// <value><c>true</c> if is visible place order; otherwise, <c>false</c>.</value>
        public bool IsVisiblePlaceOrder
        {
            get => _isVisiblePlaceOrder;
            set
            {
                if (_isVisiblePlaceOrder == value)
                {
                    return;
                }

                _isVisiblePlaceOrder = value;
                RaisePropertyChanged(() => IsVisiblePlaceOrder);
            }
        }


        /// <summary>
        /// Hidden when SearchOrderAsync starts and shown again once results arrive. A search that
        /// fails, or is not retried, leaves it false.
        /// </summary>
        bool _isVisibleHack;

        /// <summary>
        /// Gets or sets a value indicating whether UI hack is visible.
        /// </summary>
        /// <value><c>true</c> if is visible hack; otherwise, <c>false</c>.</value>
        public bool IsVisibleHack
        {
            get => _isVisibleHack;
            set
            {
                if (_isVisibleHack == value)
                {
                    return;
                }

                _isVisibleHack = value;
                RaisePropertyChanged(() => IsVisibleHack);
            }
        }


        /// <summary>
        /// Back office customer filter list. It starts empty and is filled on the first back office
        /// search with an "All" entry of Id -1, followed by the service's customers.
        /// </summary>
        ObservableRangeCollection<CustomerListModel> _customers;

        /// <summary>
        /// Customers.
        /// </summary>
        /// <value>The customers.</value>
        public ObservableRangeCollection<CustomerListModel> Customers
        {
            get
            {
                if (_customers == null)
                {
                    _customers = new ObservableRangeCollection<CustomerListModel>();
                }

                return _customers;
            }
            set
            {
                if (_customers == value)
                {
                    return;
                }

                _customers = value;
                RaisePropertyChanged(() => Customers);
            }
        }


        ObservableRangeCollection<LookupModel> _orderTypes;

        /// <summary>
        /// Order types.
        /// </summary>
        /// <value>The order types.</value>
        public ObservableRangeCollection<LookupModel> OrderTypes
        {
            get
            {
                if (_orderTypes == null)
                {
                    // Built once on first read, since the property has no setter. The Fuel and
                    // Service entries take their Ids from OrderTypeInternal. The "All Order Types"
                    // entry uses OrderType._3, the same value SearchOrderAsync sends when no type
                    // is chosen. SearchOrderAsync later casts whichever Id is selected to
                    // OrderType.
                    _orderTypes = new ObservableRangeCollection<LookupModel>();
                    _orderTypes.Add(new LookupModel { Id = (int)OrderTypeInternal.Fuel, Name = "Fuel Order" });
                    _orderTypes.Add(new LookupModel { Id = (int)OrderTypeInternal.Service, Name = "Service Order" });
                    var all = new LookupModel { Id = (int)OrderType._3, Name = "All Order Types" };
                    _orderTypes.Add(all);
                    SelectedOrderType = all;
                }

                return _orderTypes;
            }
        }


        /// <summary>
        /// Stays null until the view reads OrderTypes, and while it is null SearchOrderAsync keeps
        /// OrderType._3 on the request.
        /// </summary>
        LookupModel _selectedOrderType;

        /// <summary>
        /// Selected order type.
        /// </summary>
        /// <value>The selected order type.</value>
        public LookupModel SelectedOrderType
        {
            get
            {
                return _selectedOrderType;
            }
            set
            {
                _selectedOrderType = value;

                // Choosing "All Order Types" searches only after firstLoad has been set by an
                // earlier search. The OrderTypes getter selects that entry when it first builds the
                // list, so building it never starts a search. Other choices start one without
                // awaiting it; errors are handled inside SearchOrderAsync.
                if (_selectedOrderType != null && (_selectedOrderType.Id != (int)OrderType._3 || firstLoad))
                {
                   SearchOrderAsync(PageOperation.DEFAULT);
                }
            }
        }


        CustomerListModel _selectedCustomer;

        /// <summary>
        /// Gets or sets the selected customer.
        /// </summary>
        /// <value>The selected customer.</value>
        public CustomerListModel SelectedCustomer
        {
            get
            {
                // The getter never returns null: it substitutes a new CustomerListModel, so
                // SetBackOfficeOrderSearchRequest always gets an object to read.
                if(_selectedCustomer == null)
                {
                    _selectedCustomer = new CustomerListModel();
                }

                return _selectedCustomer;
            }
            set
            {
                if (_selectedCustomer == value)
                {
                    return;
                }

                _selectedCustomer = value;
                RaisePropertyChanged(() => SelectedCustomer);
            }
        }


        /// <summary>
        /// Back office depot filter list, filled the same way as Customers: an "All" entry of Id -1
        /// first, then the service's depots.
        /// </summary>
        ObservableRangeCollection<DepotModel> _depots;

        /// <summary>
        /// Depots.
        /// </summary>
        /// <value>The depots.</value>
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
                if (_depots == value)
                {
                    return;
                }

                _depots = value;
                RaisePropertyChanged(() => Depots);
            }
        }


        DepotModel _selectedDepot;

        /// <summary>
        /// Selected depot.
        /// </summary>
        /// <value>The selected depot.</value>
        public DepotModel SelectedDepot
        {
            get
            {
                // As with SelectedCustomer, a new DepotModel stands in for null, so this getter
                // never returns null.
                if(_selectedDepot == null)
                {
                    _selectedDepot = new DepotModel();
                }

                return _selectedDepot;
            }
            set
            {
                if (_selectedDepot == value)
                {
                    return;
                }

                _selectedDepot = value;
                RaisePropertyChanged(() => SelectedDepot);
            }
        }


        public DateTime MinDate
        {
            get => _minDate;
            set
            {
                if (_minDate == value)
                {
                    return;
                }

                _minDate = value;
                RaisePropertyChanged(() => MinDate);
            }
        }


        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (_maxDate == value)
                {
                    return;
                }

                _maxDate = value;
                RaisePropertyChanged(() => MaxDate);
            }
        }


        int _statusId;

        /// <summary>
        /// Status id.
        /// </summary>
        /// <value>The status identifier.</value>
        public int StatusId
        {
            get => _statusId;
            set
            {
                if (_statusId == value)
                {
                    return;
                }

                _statusId = value;
                RaisePropertyChanged(() => StatusId);
            }
        }


        string _searchText;

        /// <summary>
        /// Search text.
        /// </summary>
        /// <value>The search text.</value>
        public string SearchText
        {
            get => _searchText;
            set
            {
                if (_searchText == value)
                {
                    return;
                }

                _searchText = value;
                RaisePropertyChanged(() => SearchText);
            }
        }


        /// <summary>
        /// Set by InitializeAsync when the navigation data is an OrderStatus, at the same time as
        /// that status is selected in SelectedStatus.
        /// </summary>
        OrderStatus? _clickThroughSearch;

        /// <summary>
        /// Order status passed in for order status clickthrough.
        /// This drives what is selected in the status filter.
        /// </summary>
        /// <value>The status to select.</value>
        public OrderStatus? ClickThroughSearch
        {
            get => _clickThroughSearch;
            set
            {
                if (_clickThroughSearch == value)
                {
                    return;
                }

                _clickThroughSearch = value;
                RaisePropertyChanged(() => ClickThroughSearch);
            }
        }


        /// <summary>
        /// Rows for the current page. SearchOrderAsync clears and refills it after each successful
        /// search, and its count decides whether Next may advance the page.
        /// </summary>
        ObservableRangeCollection<OrderSearchItemsModel> _allOrders = new ObservableRangeCollection<OrderSearchItemsModel>();

        /// <summary>
        /// All orders.
        /// </summary>
        /// <value>All orders.</value>
        public ObservableRangeCollection<OrderSearchItemsModel> AllOrders
        {
            get
            {
                if (_allOrders == null)
                {
                    _allOrders = new ObservableRangeCollection<OrderSearchItemsModel>();
                }

                return _allOrders;
            }
            set
            {
                if(_allOrders == value)
                {
                    return;
                }

                _allOrders = value;
                RaisePropertyChanged(() => AllOrders);
            }
        }


        List<OrderSearchItemsModel> _invoicedOrders = new List<OrderSearchItemsModel>();

        /// <summary>
        /// Invoiced orders.
        /// </summary>
        /// <value>Invoiced orders.</value>
        public List<OrderSearchItemsModel> InvoicedOrders
        {
            get
            {
                if (_invoicedOrders == null)
                {
                    _invoicedOrders = new List<OrderSearchItemsModel>();
                }

                return _invoicedOrders;
            }
            set
            {
                if(_invoicedOrders == value)
                {
                    return;
                }

                _invoicedOrders = value;
                RaisePropertyChanged(() => InvoicedOrders);
            }
        }


        List<OrderSearchItemsModel> _approvedOrders = new List<OrderSearchItemsModel>();

        /// <summary>
        /// Approved orders.
        /// </summary>
        /// <value>Approved orders.</value>
        public List<OrderSearchItemsModel> ApprovedOrders
        {
            get
            {
                if (_approvedOrders == null)
                {
                    _approvedOrders = new List<OrderSearchItemsModel>();
                }

                return _approvedOrders;
            }
            set
            {
                if(_approvedOrders == value)
                {
                    return;
                }

                _approvedOrders = value;
                RaisePropertyChanged(() => ApprovedOrders);
            }
        }


        List<OrderSearchItemsModel> _issuedOrders = new List<OrderSearchItemsModel>();

        /// <summary>
        /// Issued orders.
        /// </summary>
        /// <value>Issued orders.</value>
        public List<OrderSearchItemsModel> IssuedOrders
        {
            get
            {
                if (_issuedOrders == null)
                {
                    _issuedOrders = new List<OrderSearchItemsModel>();
                }

                return _issuedOrders;
            }
            set
            {
                if(_issuedOrders == value)
                {
                    return;
                }

                _issuedOrders = value;
                RaisePropertyChanged(() => IssuedOrders);
            }
        }


        bool _canPageNext;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can page next.
        /// </summary>
        /// <value><c>true</c> if this instance can page next; otherwise, <c>false</c>.</value>
        public bool CanPageNext
        {
            get => _canPageNext;
            set
            {
                if (_canPageNext == value)
                {
                    return;
                }

                _canPageNext = value;
                RaisePropertyChanged(() => CanPageNext);
            }
        }


        bool _canPagePrevious;

        /// <summary>
        /// Gets or sets a value indicating whether this instance can page previous.
        /// </summary>
        /// <value><c>true</c> if this instance can page previous; otherwise, <c>false</c>.</value>
        public bool CanPagePrevious
        {
            get => _canPagePrevious;
            set
            {
                if (_canPagePrevious == value)
                {
                    return;
                }

                _canPagePrevious = value;
                RaisePropertyChanged(() => CanPagePrevious);
            }
        }


        /// <summary>
        /// Status filter list, built once by InitializeAsync: an "All Statuses" entry with Id -1
        /// first, then the statuses for the user's role.
        /// </summary>
        ObservableRangeCollection<OrderState> _states;

        /// <summary>
        /// All states available to search on.  This is contextual to type of user.
        /// </summary>
        /// <value>The states.</value>
        public ObservableRangeCollection<OrderState> States
        {
            get
            {
                if (_states == null)
                {
                    _states = new ObservableRangeCollection<OrderState>();
                }

                return _states;
            }
            set
            {
                if (_states == value)
                {
                    return;
                }

                _states = value;
                RaisePropertyChanged(() => States);
            }
        }


        /// <summary>
        /// False until the first SearchOrderAsync starts, and nothing here sets it back. While it
        /// is false, choosing an "All" entry in SelectedStatus or SelectedOrderType starts no
        /// search, so the defaults chosen during setup stay quiet.
        /// </summary>
        bool firstLoad;
        OrderState _selectedStatus;

        /// <summary>
        /// Selected status.
        /// </summary>
        /// <value>The selected status.</value>
        public OrderState SelectedStatus
        {
            get => _selectedStatus;
            set
            {
                if (_selectedStatus == value)
                {
                    return;
                }

                _selectedStatus = value;
                RaisePropertyChanged(() => SelectedStatus);
                // A specific status (any Id other than -1) always starts a search, and the search
                // is not awaited; failures are handled inside SearchOrderAsync. "All Statuses"
                // starts one only after firstLoad is set, so InitializeAsync choosing it on first
                // entry does not. Assigning the same object again returns early and searches
                // nothing.
                if (_selectedStatus != null && _selectedStatus.Id != -1)
                {
                    SearchOrderAsync(PageOperation.DEFAULT);
                }
                else if(firstLoad && _selectedStatus.Id == -1)
                {
                    SearchOrderAsync(PageOperation.DEFAULT);
                }
            }
        }


        List<OrderSearchItemsModel> _pendingOrders = new List<OrderSearchItemsModel>();

        /// <summary>
        /// All pending orders.
        /// </summary>
        /// <value>Pending orders.</value>
        public List<OrderSearchItemsModel> PendingOrders
        {
            get
            {
                if (_pendingOrders == null)
                {
                    _pendingOrders = new List<OrderSearchItemsModel>();
                }

                return _pendingOrders;
            }
            set
            {
                if(_pendingOrders == value)
                {
                    return;
                }

                _pendingOrders = value;
                RaisePropertyChanged(() => PendingOrders);
            }
        }


        List<OrderSearchItemsModel> _expiredOrders = new List<OrderSearchItemsModel>();

        /// <summary>
        /// All expired orders.
        /// </summary>
        /// <value>Expired orders.</value>
        public List<OrderSearchItemsModel> ExpiredOrders
        {
            get
            {
                if (_expiredOrders == null)
                {
                    _expiredOrders = new List<OrderSearchItemsModel>();
                }

                return _expiredOrders;
            }
            set
            {
                if(_expiredOrders == value)
                {
                    return;
                }

                _expiredOrders = value;
                RaisePropertyChanged(() => ExpiredOrders);
            }
        }


        /// <summary>
        /// Order search request.
        /// </summary>
        /// <value>The order search.</value>
        public OrderListRequestSlow OrderSearch
        {
            // One request object is created on first read, with ten orders per page, starting at
            // page 1. Every later search changes it in place, so ids, page number and dates carry
            // over from one search to the next unless SearchOrderAsync overwrites them.
            get
            {
                if (_orderSearch == null)
                {
                    _orderSearch = new OrderListRequestSlow
                    {
                        CountPerPage = 10,
                        PageNumber = 1
                    };
                }

                return _orderSearch;
            }
            set
            {
                if (_orderSearch == value)
                {
                    return;
                }

                _orderSearch = value;
                RaisePropertyChanged(() => OrderSearch);
            }
        }
        OrderListRequestSlow _orderSearch;


        /// <summary>
        /// Selected order.
        /// </summary>
        /// <value>The selected order.</value>
        public OrderSearchItemsModel SelectedOrder
        {
            get => _selectedOrder;
            set
            {
                if (_selectedOrder == value)
                {
                    return;
                }

                _selectedOrder = value;
                RaisePropertyChanged(() => SelectedOrder);
            }
        }
        OrderSearchItemsModel _selectedOrder;

        /// <summary>
        /// Vehicles.
        /// </summary>
        /// <value>The vehicles</value>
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
        ObservableRangeCollection<VehicleModel> _vehicles = new ObservableRangeCollection<VehicleModel>();


        VehicleModel _selectedVehicle;

        /// <summary>
        /// Selected vehicle.
        /// </summary>
        /// <value>The selected vehicle.</value>
        public VehicleModel SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                // There is no equality check, so every assignment raises the change and starts a
                // search, neither awaited. Clearing a chosen vehicle first asks VehicleSearch to
                // refresh suggestions for the current TypedText. That call does nothing if
                // TypedText equals LastSearched. A search without a vehicle filter follows.
                if(_selectedVehicle != null && value == null)
                {
                    _selectedVehicle = value;
                    RaisePropertyChanged(() => SelectedVehicle);
                    VehicleSearch(TypedText);
                    SearchOrderAsync(PageOperation.DEFAULT);
                }
                else
                {
                    _selectedVehicle = value;
                    RaisePropertyChanged(() => SelectedVehicle);
                    SearchOrderAsync(PageOperation.DEFAULT);
                }
            }
        }


        /// <summary>
        /// OnApearingAsync turns this on for drivers and depot users; nothing here turns it off.
        /// </summary>
        bool _isVehicleEnabled;

        /// <summary>
        /// Is Vehicle Field Enabled.
        /// </summary>
        /// <value>Vehicle field enabled.</value>
        public bool IsVehicleEnabled
        {
            get => _isVehicleEnabled;
            set
            {
                if (_isVehicleEnabled == value)
                {
                    return;
                }

                _isVehicleEnabled = value;
                RaisePropertyChanged(() => IsVehicleEnabled);
            }
        }


        /// <summary>
        /// Orders the select.
        /// </summary>
        /// <returns>The select.</returns>
        /// <param name="order">Order.</param>
        public async Task OrderSelectAsync(object order)
        {
            // Acts only while SelectedOrder is set, but routes on the order argument, which must
            // be an OrderSearchItemsModel or the casts throw. Statuses are compared in upper case,
            // so "IssuedAwaitingApproval" and "ISSUEDAWAITINGAPPROVAL" both match the second
            // route.
            if (SelectedOrder != null)
            {
                if (((OrderSearchItemsModel)order).Status.ToUpper() == "RequestReplacementOrder".ToUpper()
                    && IsCustomer)
                {
                    TrackEventButtonClick("ORDER_SELECT_REPLACEORDER");

                    // Re-registering the singleton before the push gives the place order page a
                    // fresh PlaceOrderViewModel, which receives the selected row as its navigation
                    // data.
                    ViewModelLocator.UnRegister<PlaceOrderViewModel>();
                    ViewModelLocator.RegisterSingleton<PlaceOrderViewModel>();
                    await NavigationService.PushAsync<PlaceOrderViewModel>(order);
                }
                else if (((OrderSearchItemsModel)order).Status.ToUpper() == "ISSUEDAWAITINGAPPROVAL".ToUpper()
                    && ec.UserHasSystemFunction(SystemFunctions.DEPOT_APPROVE_ISSUED_ORDERS))
                {
                    var selectedOrder = (OrderSearchItemsModel)order;
                    OrderModel orderModel;
                    try
                    {
                        // The search row does not hold the full order, so it is fetched by id,
                        // type and category. If that fails, the error is shown and the user stays
                        // on this page.
                        orderModel = await _orderService.GetOrder(selectedOrder.Id, selectedOrder.OrderType, selectedOrder.Category);
                    }
                    catch (Exception e)
                    {
                        await TrackErrorShowDialog(e, e.Message);
                        return;
                    }
                    // The approve flag and the search row travel together in OrderNavigationModel
                    // to IssueOrderViewModel.
                    orderModel.ApproveIssuedOrderMode = true;
                    var navigationModel = new OrderNavigationModel
                    {
                        OrderItemModel = (OrderSearchItemsModel)order,
                        OrderModel = orderModel
                    };
                    TrackEventButtonClick("APPROVE_ISSUE_ORDER");
                    await NavigationService.PushAsync<IssueOrderViewModel>(navigationModel);
                }
                else
                {
                    // Every other status opens the details page with the row itself. So do the
                    // first two statuses when the user lacks the matching role or right.
                    TrackEventButtonClick("ORDER_SELECT");

                    await NavigationService.PushAsync<OrderDetailsViewModel>(order);
                }
            }
        }


        /// <summary>
        /// Gets or sets the typed text.
        /// </summary>
        /// <value>The typed text.</value>
        public string TypedText
        {
            get => _typedText;
            set
            {
                if (_typedText == value)
                {
                    return;
                }

                _typedText = value;
                RaisePropertyChanged(() => TypedText);
                // The lookup runs only while no vehicle is chosen, at least two characters are
                // typed, and no loaded vehicle's Vrn equals the text exactly. For example, "A"
                // does nothing, while "AB" queries the service unless a vehicle with Vrn "AB" is
                // already listed. Emptying the text queues a lookup with "", the same query
                // OnApearingAsync uses for the first list. Lookups are queued on the main thread,
                // and the setter does not await them.
                if (SelectedVehicle == null && _typedText.Count() > 1)
                {
                    var vehicle = Vehicles.FirstOrDefault(t => t.Vrn == TypedText);

                    if (vehicle == null)
                    {
                        MainThread.BeginInvokeOnMainThread(async () => await VehicleSearch(_typedText));
                    }
                }
                else if (_typedText.Count() == 0)
                {
                    MainThread.BeginInvokeOnMainThread(async () => await VehicleSearch(_typedText));
                }
            }
        }
        string _typedText;
        /// <summary>
        /// Last text sent to the vehicle service. VehicleSearch compares against it to skip
        /// repeated queries and clears it when a query fails.
        /// </summary>
        public string LastSearched { get; set; }

        /// <summary>
        /// Gets the vehicle for Autocomplete.
        /// </summary>
        /// <returns>The list of matching vehicles.</returns>
        /// <param name="text">Partial string for search.</param>
        public async Task VehicleSearch(string text)
        {
            // Text equal to LastSearched, including both being null, makes the call a no-op.
            // LastSearched is recorded before the service call, so an identical request made while
            // the first is still running is skipped too.
            if (text != LastSearched)
            {
                LastSearched = text;
                IsBusy = true;
                try
                {
                    var vehicles = await _lookupService.VehiclesSearch(text, true);
                    IsBusy = false;
                    // The suggestion list is replaced, not merged with earlier results.
                    Vehicles.Clear();
                    Vehicles.AddRange(vehicles);
                }
                catch (Exception e)
                {
                    IsBusy = false;
                    // Clearing LastSearched lets the same text be tried again after a failure.
                    LastSearched = null;
                    await TrackErrorShowDialog(e, e.Message);
                }
            }
        }


        /// <summary>
        /// Pops this search page before pushing, so the place order page takes its place on the
        /// navigation stack instead of sitting above it. Unlike the replacement route in
        /// OrderSelectAsync, no order is passed.
        /// </summary>
        public async Task PlaceOrderAsync()
        {
            //Get rid of current instance and get new singleton
            ViewModelLocator.UnRegister<PlaceOrderViewModel>();
            ViewModelLocator.RegisterSingleton<PlaceOrderViewModel>();

            //Navigate off the orderSearchView just to make order search fresh                   

            await NavigationService.PopAsync();
            
            await NavigationService.PushAsync<PlaceOrderViewModel>(null);
        }

        /// <summary>
        /// Performs the order search for verious type of users based on all peramiters.
        /// </summary>
        /// <returns>The order search.</returns>
        /// <param name="pageOperation">Page operation.</param>
        public async Task SearchOrderAsync(PageOperation pageOperation)
        {
            try
            {
                // Set first so that, from this point on, choosing an "All" entry in the status or
                // order type lists starts a search too.
                firstLoad = true;
                TrackEventButtonClick("SEARCH_ORDER");

                IsBusy = true;
                IsVisibleHack = false;

                //Increment orderSearch Page
                if (pageOperation == PageOperation.NEXT)
                {
                    // Next advances only when the current page has rows; on an empty page the
                    // number stays and the same page is fetched again. Previous on page 1 falls
                    // through to the reset below, which leaves page 1.
                    if (AllOrders.Count > 0)
                    {
                        OrderSearch.PageNumber++;
                    }
                }
                else if (pageOperation == PageOperation.PREVIOUS && OrderSearch.PageNumber > 1)
                {
                    OrderSearch.PageNumber--;
                }
                else
                //DEFAULT.  Required otherwise you can search and pull errored pages that don't exist
                //It saves the last page number as the user goes from one search screen to the other.
                {
                    OrderSearch.PageNumber = 1;
                }

                OrderSearch.SearchText = SearchText;

                // Customers and depot users are pinned to their own customer or depot id, while
                // back office users take filters from the pick lists. Other user types set neither
                // id here, and ids written by earlier searches stay on the reused request.
                if (ec.TypeOfUser == UserType.CUSTOMER) //Customer Search                    
                {
                    OrderSearch.CustomerId = ec.UserProfile.Customer.Id;
                }
                else if (ec.TypeOfUser == UserType.DEPOT) //Depot Search
                {
                    OrderSearch.DepotId = ec.UserProfile.Depot.Id;
                }
                else if (ec.TypeOfUser == UserType.BACK_OFFICE) //Back Office Search
                {
                    await SetBackOfficeOrderSearchRequest();
                }

                // "All Statuses" (Id -1), and any Id of 0 or below, send 0.
                if (SelectedStatus != null && SelectedStatus.Id > 0)
                {
                    OrderSearch.StatusId = SelectedStatus.Id;
                }
                else
                {
                    OrderSearch.StatusId = 0;
                }

                // Likewise, a missing vehicle, or one with an Id of 0 or below, sends 0.
                if (SelectedVehicle != null && SelectedVehicle.Id > 0)
                {
                    OrderSearch.VehicleId = SelectedVehicle.Id;
                }
                else
                {
                    OrderSearch.VehicleId = 0; //we want 0 since we don't want to refilter the update.
                }

                OrderSearchModel results = new OrderSearchModel();

                // OrderType._3 is the default and is also the Id of the "All Order Types" entry; a
                // selected entry's Id, cast to OrderType, replaces it.
                OrderSearch.OrderType = OrderType._3;

                try
                {
                    if (SelectedOrderType!=null)
                    {
                        OrderSearch.OrderType = (OrderType) SelectedOrderType.Id;
                    }
                    // Only a driver's search with "All Statuses" can carry a DriverId, on every
                    // page. Any chosen status falls to the else branch and sends 0. IsDriver is
                    // tested before SelectedStatus is read, so other users never touch it here.
                    if ((IsDriver) && SelectedStatus.Id == -1)
                    {
                        if (SelectedVehicle == null || SelectedVehicle.Id == 0) //drivers need to see their stuff early on.
                        {
                            // For example, a driver with profile Id 42 and no vehicle chosen sends
                            // DriverId 42. Once a vehicle with a non-zero Id is chosen, the next
                            // branch is reached with SelectedVehicle known to be non-null, and it
                            // sends 0.
                            OrderSearch.DriverId = ec.UserProfile.Id;
                        }
                        else if(SelectedVehicle != null)
                        {
                            //Don't re-add the driver ID in when we select a VRN because then should be looking at all completed search results for all drivers with this vehicle
                            OrderSearch.DriverId = 0;
                        }
                    }
                    else
                    {
                        OrderSearch.DriverId = 0;
                    }

                    results = await _orderService.SearchOrders(OrderSearch);
                }
                catch (Exception ex)
                {
                    // HandleErrorRetryExecution decides whether to try once more. The retried call
                    // sits outside this try, so a second failure reaches the outer catch and its
                    // dialog. Without a retry the method returns early, leaving the previous rows,
                    // title and paging flags in place.
                    var retry = await HandleErrorRetryExecution(ex);

                    if (retry)
                    {
                        results = await _orderService.SearchOrders(OrderSearch);
                    }
                    else
                    {
                        //Errors already tracked in inner class.
                        IsBusy = false;
                        return;
                    }
                }

                // For example, page 2 of 25 matching orders gives "PAGE: 2,ORDERS TOTAL:25".
                Title = "PAGE: " + OrderSearch.PageNumber + ",ORDERS TOTAL:" + results.OrdersCount;

                await SetUISecurity();

                AllOrders.Clear();
                AllOrders.AddRange(results.Orders);

                IsVisibleHack = true;

                // Assumes ten orders per page, the CountPerPage given when the request was built.
                // With 25 orders, page 2 offers Next because 25 > 20, while page 3 does not
                // because 25 > 30 is false. A total of exactly 10 never offers Next.
                if (results.OrdersCount > 10 && results.OrdersCount > OrderSearch.PageNumber * 10)
                {
                    CanPageNext = true;
                }
                else
                {
                    CanPageNext = false;
                }

                // Previous is offered on every page after the first.
                if (OrderSearch.PageNumber == 1)
                {
                    CanPagePrevious = false;
                }
                else
                {
                    CanPagePrevious = true;
                }

                IsBusy = false;
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, e.Message);
            }
        }

        /// <summary>
        /// Sets the order search request for back office searches which involve selected filters
        /// like customer/depot.
        /// </summary>
        /// <returns>The back office order search request.</returns>
        private async Task SetBackOfficeOrderSearchRequest()
        {
            // Each list is filled only while empty, so each service is called once per view model.
            // The "All" entry keeps the count above zero even when a service returns nothing.
            if (Depots.Count == 0)
            {
                Depots.Add(new DepotModel { Id = -1, Name = "All" });
                Depots.AddRange(await _depotService.GetDepotInfo(false));
            }

            if (Customers.Count == 0)
            {
                Customers.Add(new CustomerListModel { Id = -1, Name = "All" });
                Customers.AddRange(await _customerService.GetCustomersForAdmin());
            }

            // SelectedDepot's getter never returns null, so this branch always runs. The "All"
            // entry (-1) and any placeholder with an Id of 0 or below both send 0.
            if (SelectedDepot != null)
            {
                if (SelectedDepot.Id > 0)
                {
                    OrderSearch.DepotId = SelectedDepot.Id;
                }
                else
                {
                    OrderSearch.DepotId = 0;
                }
            }

            if (SelectedCustomer != null)
            {
                if (SelectedCustomer.Id > 0)
                {
                    OrderSearch.CustomerId = SelectedCustomer.Id;
                }
                else
                {
                    OrderSearch.CustomerId = 0;
                }
            }

            // Dates are copied onto the request only here, so customer and depot searches never
            // set a date window themselves.
            OrderSearch.MinOrderDate = MinDate;
            OrderSearch.MaxOrderDate = MaxDate;
        }

        /// <summary>
        /// Nine statuses for customers, admins and drivers. The order of the Add calls is the order
        /// shown after "All Statuses", and each name is looked up in ec.StaticData.OrderStates by
        /// its status.
        /// </summary>
        private void LoadCustomerAndAdminStates()
        {
            States.Add(new OrderState { Id = (int)OrderStatus.APPROVED, Name = ec.StaticData.OrderStates[OrderStatus.APPROVED] });
            States.Add(new OrderState { Id = (int)OrderStatus.ISSUED, Name = ec.StaticData.OrderStates[OrderStatus.ISSUED] });
            States.Add(new OrderState { Id = (int)OrderStatus.ISSUEDAWAITINGAPPROVAL, Name = ec.StaticData.OrderStates[OrderStatus.ISSUEDAWAITINGAPPROVAL] });
            States.Add(new OrderState { Id = (int)OrderStatus.ISSUEDDEPOTREJECTED, Name = ec.StaticData.OrderStates[OrderStatus.ISSUEDDEPOTREJECTED] });
            States.Add(new OrderState { Id = (int)OrderStatus.INVOICED, Name = ec.StaticData.OrderStates[OrderStatus.INVOICED] });
            States.Add(new OrderState { Id = (int)OrderStatus.PENDING, Name = ec.StaticData.OrderStates[OrderStatus.PENDING] });
            States.Add(new OrderState { Id = (int)OrderStatus.EXPIRED, Name = ec.StaticData.OrderStates[OrderStatus.EXPIRED] });
            States.Add(new OrderState { Id = (int)OrderStatus.CANCELED, Name = ec.StaticData.OrderStates[OrderStatus.CANCELED] });
            States.Add(new OrderState { Id = (int)OrderStatus.PENDINGCANCELLATION, Name = ec.StaticData.OrderStates[OrderStatus.PENDINGCANCELLATION] });
        }

        /// <summary>
        /// Depot users get seven statuses in a different order, without PENDING and
        /// PENDINGCANCELLATION.
        /// </summary>
        private void LoadDepotStates()
        {
            States.Add(new OrderState { Id = (int)OrderStatus.APPROVED, Name = ec.StaticData.OrderStates[OrderStatus.APPROVED] });
            States.Add(new OrderState { Id = (int)OrderStatus.ISSUEDAWAITINGAPPROVAL, Name = ec.StaticData.OrderStates[OrderStatus.ISSUEDAWAITINGAPPROVAL] });
            States.Add(new OrderState { Id = (int)OrderStatus.ISSUEDDEPOTREJECTED, Name = ec.StaticData.OrderStates[OrderStatus.ISSUEDDEPOTREJECTED] });
            States.Add(new OrderState { Id = (int)OrderStatus.EXPIRED, Name = ec.StaticData.OrderStates[OrderStatus.EXPIRED] });
            States.Add(new OrderState { Id = (int)OrderStatus.ISSUED, Name = ec.StaticData.OrderStates[OrderStatus.ISSUED] });
            States.Add(new OrderState { Id = (int)OrderStatus.CANCELED, Name = ec.StaticData.OrderStates[OrderStatus.CANCELED] });
            States.Add(new OrderState { Id = (int)OrderStatus.INVOICED, Name = ec.StaticData.OrderStates[OrderStatus.INVOICED] });
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Syvelia.Mobile.Core.ViewModels.OrderSearchViewModel"/> class.
        /// </summary>
        /// <param name="orderService">Order service.</param>
        /// <param name="depotService">Depot service.</param>
        /// <param name="customerService">Customer service.</param>
        public OrderSearchViewModel(IOrderService orderService, IDepotService depotService, ICustomerService customerService)
        {
            _orderService = orderService;
            _depotService = depotService;
            _customerService = customerService;
            _lookupService = ViewModelLocator.Resolve<IVehicleService>();
        }

        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("ORDER_SEARCH_HISTORY");

                // Drivers and depot users get the vehicle filter enabled; nothing here disables it
                // for other users.
                if(IsDriver || IsDepot)
                {
                    IsVehicleEnabled = true;
                }
                
                IsBusy = true;


                // The first appearance loads vehicles with an empty query, bypassing LastSearched.
                // Later appearances keep whatever the autocomplete last loaded.
                if (Vehicles.Count == 0)
                {
                    Vehicles.AddRange(await _lookupService.VehiclesSearch("", true));
                }


                // A specific status has already started its own search through the SelectedStatus
                // setter. So only "All Statuses", or no status at all, searches here, and only
                // while no rows are shown. Otherwise earlier results are kept and SelectedOrder is
                // cleared, so no row stays selected on return.
                if (AllOrders.Count == 0 && (SelectedStatus == null || SelectedStatus.Id == -1))
                {
                    await SearchOrderAsync(PageOperation.DEFAULT);
                }
                else
                {
                    SelectedOrder = null;
                }

                IsBusy = false;
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, "Error searching orders.");
            }
        }

        /// <summary>
        /// Initializes the async.
        /// </summary>
        /// <returns>The async.</returns>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                // Runs once per instance. Selecting "All Statuses" here starts no search on first
                // entry, because firstLoad is still false. A user for whom both role tests pass
                // gets both status sets appended.
                if (States.Count == 0)
                {
                    var all = new OrderState { Id = -1, Name = "All Statuses" };
                    States.Add(all);
                    SelectedStatus = all;

                    if (IsDepot)
                    {          
                        LoadDepotStates();
                    }

                    if (IsCustomer || IsAdmin || IsDriver)
                    {  
                        LoadCustomerAndAdminStates();
                    }
                }

                // The status must appear exactly once in States or Single throws. For example, a
                // depot user sent PENDING, which the depot list lacks, gets the general load error
                // instead. A matching status is chosen through the setter, which starts the
                // search.
                if(navigationData != null && navigationData is OrderStatus) //passed in from order status clickthrough shortcuts
                {
                    //find that state on select state in list as well and trigger the search from there;
                    int statusToSelect = (int)(OrderStatus)navigationData;

                    ClickThroughSearch = (OrderStatus)navigationData;
                    SelectedStatus = States.Single(t => t.Id == statusToSelect);
                }
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }

        private async Task SetUISecurity()
        {
            // Admins see the back office filters. Place order is shown only to customers and is
            // hidden for every other user on each call.
            if (IsAdmin)
            {
                IsVisibleBackOffice = true;
            }

            IsVisibleHack = true;

            if (IsCustomer)
            {
                IsVisiblePlaceOrder = true;
            }
            else
            {
                IsVisiblePlaceOrder = false;
            }

        }
    }
}
