/*
 * Drives an archive order search screen. SearchOrderAsync loads the depot and customer lists once,
 * moves a shared OrderSearchRequest to the requested page, and copies the search text, depot,
 * customer and date range into it. It then publishes freshly built per-status order lists and
 * refreshes the tab labels that count them. SetUISecurity, called from each search, turns on the
 * status tabs the current user type may see. OnApearingAsync runs a first search on page 1, the
 * commands rerun it for search, next and previous page or open an order's details, and
 * PinHistoryModel is a separate bindable pair of a timestamp and an address string.
 */
using Xamarin.Forms;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Bindable record of a creation time and an IP address string; each setter raises
    /// PropertyChanged through the base class so bound views refresh.
    /// </summary>
    public class PinHistoryModel : Base.ExtendedBindableObject
    {
        private DateTime _createdDateTime;
        private string _ipAddress;
        public DateTime CreatedDateTime
        {
            get => _createdDateTime;
            set
            {
                if (_createdDateTime == value)
                    return;

                _createdDateTime = value;
                RaisePropertyChanged(() => CreatedDateTime);
            }
        }

        /// <summary>
        /// Unlike CreatedDateTime, this setter has no equality check, so every assignment raises
        /// PropertyChanged even when the value is unchanged.
        /// </summary>
        public string IpAddress
        {
            get => _ipAddress;
            set
            {
                _ipAddress = value;
                RaisePropertyChanged(() => IpAddress);
            }
        }

    }
    public class ArchiveOrderSearchViewModel : Base.ViewModelBase
    {
        private readonly IOrderService _orderService;
        private readonly IDepotService _depotService;
        private readonly ICustomerService _customerService;
        /// <summary>
        /// The date range defaults to the 30 days before construction, time of day included: built
        /// on day D at 14:00 local time, MinDate is D minus 30 days at 14:00 and MaxDate is D at
        /// 14:00.
        /// </summary>
        private DateTime _minDate = DateTime.Now.AddDays(-30);
        private DateTime _maxDate = DateTime.Now;

        private List<CustomerListModel> _customers;
        private string _searchText;
        private int _statusId;

        /// <summary>
        /// Tab visibility flags start false and are only switched on by SetUISecurity.
        /// </summary>
        private bool _isVisiblePending;
        private bool _isVisibleApproved;
        private bool _isVisibleRejected;
        private bool _isVisibleIssued;
        private bool _isVisibleInvoiced;
        private bool _isVisibleExpired;
        private CustomerListModel _selectedCustomer;

        /// <summary>
        /// The result lists start empty so the tab labels can read Count before the first search
        /// has run.
        /// </summary>
        private List<OrderSearchItemsModel> _allOrders = new List<OrderSearchItemsModel>();
        private List<OrderSearchItemsModel> _approvedOrders = new List<OrderSearchItemsModel>();
        private List<OrderSearchItemsModel> _issuedOrders = new List<OrderSearchItemsModel>();
        private List<OrderSearchItemsModel> _pendingOrders = new List<OrderSearchItemsModel>();
        private List<OrderSearchItemsModel> _expiredOrders = new List<OrderSearchItemsModel>();
        private List<DepotModel> _depots;
        private DepotModel _selectedDepot;
        /// <summary>
        /// Created lazily by OrderSearch and then mutated in place, so the page number carries from
        /// one search to the next.
        /// </summary>
        private OrderSearchRequest _orderSearch;

        /// <summary>
        /// Each read of an expression-bodied command property builds a new Command; the search
        /// commands differ only in the page operation they pass to SearchOrderAsync.
        /// </summary>
        public ICommand SearchOrderCommand => new Xamarin.Forms.Command(async () =>
        {
            await SearchOrderAsync(PageOperation.DEFAULT);
        });
        
        /// <summary>
        /// The bound command parameter is the order, handed on unchanged to OrderSelectAsync.
        /// </summary>
        public ICommand OrderSelectCommand => new Xamarin.Forms.Command(async (selectedOrder) =>
        {
            await OrderSelectAsync(selectedOrder);
        });

        /// <summary>
        /// The command parameter is ignored here and in OrderPreviousCommand; only the page
        /// operation differs.
        /// </summary>
        public ICommand OrderNextCommand => new Xamarin.Forms.Command(async (selectedOrder) =>
        {
            await SearchOrderAsync(PageOperation.NEXT);
        });

        public ICommand OrderPreviousCommand => new Xamarin.Forms.Command(async (selectedOrder) =>
        {
            await SearchOrderAsync(PageOperation.PREVIOUS);
        });

        

        /// <summary>
        /// Copied into OrderSearch.SearchText when a search runs, so editing it alone does not
        /// refresh the results.
        /// </summary>
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                if (_searchText == value)
                    return;

                _searchText = value;
                RaisePropertyChanged(() => SearchText);
            }
        }
        /// <summary>
        /// MinDate and MaxDate become the request's order date range on each search and are sent
        /// exactly as set.
        /// </summary>
        public DateTime MinDate
        {
            get { return _minDate; }
            set
            {
                if (_minDate == value)
                    return;

                _minDate = value;
                RaisePropertyChanged(() => MinDate);
            }
        }
        public DateTime MaxDate
        {
            get { return _maxDate; }
            set
            {
                if (_maxDate == value)
                    return;

                _maxDate = value;
                RaisePropertyChanged(() => MaxDate);
            }
        }
        
        

        public int StatusId
        {
            get { return _statusId; }
            set
            {
                if (_statusId == value)
                    return;

                _statusId = value;
                RaisePropertyChanged(() => StatusId);
            }
        }

        /// <summary>
        /// Each visibility flag raises PropertyChanged only on a real change, so repeated true
        /// assignments from SetUISecurity cause no extra notifications.
        /// </summary>
        public bool IsVisiblePending
        {
            get { return _isVisiblePending; }
            set
            {
                if (_isVisiblePending == value)
                    return;

                _isVisiblePending = value;
                RaisePropertyChanged(() => IsVisiblePending);
            }
        }

        public bool IsVisibleApproved
        {
            get { return _isVisibleApproved; }
            set
            {
                if (_isVisibleApproved == value)
                    return;

                _isVisibleApproved = value;
                RaisePropertyChanged(() => IsVisibleApproved);
            }
        }

        

        public bool IsVisibleRejected
        {
            get { return _isVisibleRejected; }
            set
            {
                if (_isVisibleRejected == value)
                    return;

                _isVisibleRejected = value;
                RaisePropertyChanged(() => IsVisibleRejected);
            }
        }

        public bool IsVisibleIssued
        {
            get { return _isVisibleIssued; }
            set
            {
                if (_isVisibleIssued == value)
                    return;

                _isVisibleIssued = value;
                RaisePropertyChanged(() => IsVisibleIssued);
            }
        }

        public bool IsVisibleInvoiced
        {
            get { return _isVisibleInvoiced; }
            set
            {
                if (_isVisibleInvoiced == value)
                    return;

                _isVisibleInvoiced = value;
                RaisePropertyChanged(() => IsVisibleInvoiced);
            }
        }

        public bool IsVisibleExpired
        {
            get { return _isVisibleExpired; }
            set
            {
                if (_isVisibleExpired == value)
                    return;

                _isVisibleExpired = value;
                RaisePropertyChanged(() => IsVisibleExpired);
            }
        }

        /// <summary>
        /// Each status label appends the count after a hyphen only when non-empty: 3 approved
        /// orders give "Approved-3", none gives "Approved". The labels have no backing field, so
        /// SearchOrderAsync raises their change explicitly after replacing the lists.
        /// </summary>
        public string ApprovedTabLabel => ApprovedOrders.Count > 0 ? "Approved-" + ApprovedOrders.Count : "Approved";
        public string IssuedTabLabel => IssuedOrders.Count > 0 ? "Issued-" + IssuedOrders.Count : "Issued";
        public string PendingTabLabel =>  PendingOrders.Count > 0 ? "Pending-" + PendingOrders.Count : "Pending";
        public string ExpiredTabLabel => ExpiredOrders.Count > 0 ? "Expired-" + ExpiredOrders.Count : "Expired";
        /// <summary>
        /// The All label always carries the count, so an empty result reads "All-0".
        /// </summary>
        public string AllTabLabel => "All-" + AllOrders.Count;



        /// <summary>
        /// The lazy getter never returns null: after Customers is set to null, the next read
        /// creates an empty list, and an empty list makes SearchOrderAsync fetch customers again.
        /// </summary>
        public List<CustomerListModel> Customers
        {
            get
            {
                if (_customers == null)
                    _customers = new List<CustomerListModel>();

                return _customers;
            }
            set
            {
                if (_customers == value)
                    return;

                _customers = value;
                RaisePropertyChanged(() => Customers);
            }
        }

        /// <summary>
        /// With nothing selected, the getter creates and keeps a new CustomerListModel, so
        /// SearchOrderAsync can read SelectedCustomer.Id without a null check and sends whatever Id
        /// a fresh model carries.
        /// </summary>
        public CustomerListModel SelectedCustomer
        {
            get
            {
                if (_selectedCustomer == null)
                    _selectedCustomer = new CustomerListModel();
                return _selectedCustomer;
            }
            set
            {
                if (_selectedCustomer == value)
                    return;

                _selectedCustomer = value;
                RaisePropertyChanged(() => SelectedCustomer);
            }
        }

        /// <summary>
        /// The list setters compare references, so only assigning a different list instance raises
        /// PropertyChanged, while adding to the current list notifies nothing. AllOrders.Count also
        /// decides whether NEXT advances the page.
        /// </summary>
        public List<OrderSearchItemsModel> AllOrders
        {
            get
            {
                if (_allOrders == null)
                    _allOrders = new List<OrderSearchItemsModel>();

                return _allOrders;
            }
            set
            {
                if (_allOrders == value)
                    return;

                _allOrders = value;
                RaisePropertyChanged(() => AllOrders);
            }
        }

        public List<OrderSearchItemsModel> ApprovedOrders
        {
            get
            {
                if (_approvedOrders == null)
                    _approvedOrders = new List<OrderSearchItemsModel>();

                return _approvedOrders;
            }
            set
            {
                if (_approvedOrders == value)
                    return;

                _approvedOrders = value;

                RaisePropertyChanged(() => ApprovedOrders);
            }
        }

        public List<OrderSearchItemsModel> IssuedOrders
        {
            get
            {
                if (_issuedOrders == null)
                    _issuedOrders = new List<OrderSearchItemsModel>();

                return _issuedOrders;
            }
            set
            {
                if (_issuedOrders == value)
                    return;

                _issuedOrders = value;
                RaisePropertyChanged(() => IssuedOrders);
            }
        }
        public List<OrderSearchItemsModel> PendingOrders
        {
            get
            {
                if (_pendingOrders == null)
                    _pendingOrders = new List<OrderSearchItemsModel>();

                return _pendingOrders;
            }
            set
            {
                if (_pendingOrders == value)
                    return;

                _pendingOrders = value;
                RaisePropertyChanged(() => PendingOrders);
            }
        }
        public List<OrderSearchItemsModel> ExpiredOrders
        {
            get
            {
                if (_expiredOrders == null)
                    _expiredOrders = new List<OrderSearchItemsModel>();

                return _expiredOrders;
            }
            set
            {
                if (_expiredOrders == value)
                    return;

                _expiredOrders = value;
                RaisePropertyChanged(() => ExpiredOrders);
            }
        }
        /// <summary>
        /// Same never-null pattern as Customers; an empty list is the signal for SearchOrderAsync
        /// to load depots, so a null or empty service result leads to another fetch on the next
        /// search.
        /// </summary>
        public List<DepotModel> Depots
        {
            get
            {
                if (_depots == null)
                    _depots = new List<DepotModel>();

                return _depots;
            }
            set
            {
                if (_depots == value)
                    return;

                _depots = value;
                RaisePropertyChanged(() => Depots);
            }
        }
        /// <summary>
        /// As with SelectedCustomer, a missing selection is replaced by a new DepotModel whose Id
        /// goes into the request.
        /// </summary>
        public DepotModel SelectedDepot
        {
            get
            {
                if (_selectedDepot == null)
                    _selectedDepot = new DepotModel();
                return _selectedDepot;
            }
            set
            {
                if (_selectedDepot == value)
                    return;

                _selectedDepot = value;
                RaisePropertyChanged(() => SelectedDepot);
            }
        }
        /// <summary>
        /// The default request asks for page 1 with 5 items per page. Assigning a new request
        /// replaces the paging state, because searches only change the current instance's
        /// PageNumber.
        /// </summary>
        public OrderSearchRequest OrderSearch
        {
            get
            {
                if (_orderSearch == null)
                    _orderSearch = new OrderSearchRequest() { CountPerPage = 5, PageNumber = 1 };

                return _orderSearch;
            }
            set
            {
                if (_orderSearch == value)
                    return;

                _orderSearch = value;
                RaisePropertyChanged(() => OrderSearch);
            }
        }
        
        /// <summary>
        /// Pushes OrderDetailsViewModel and hands it the selected order object unchanged as
        /// navigation data.
        /// </summary>
        public async Task OrderSelectAsync(object order)
        {
            await NavigationService.PushAsync<OrderDetailsViewModel>(order);
        }

        /// <summary>
        /// Callers get no exception back: any failure that escapes the inner retry handling lands
        /// in the outer catch, which tracks it and shows the order filter error dialog.
        /// </summary>
        public async Task SearchOrderAsync(PageOperation pageOperation)
        {
            try
            {
                IsBusy = true;

                // A failed load offers one retry; if the user declines, the method clears the busy
                // state and returns.
                if (Depots.Count == 0)
                {
                    try
                    {
                        Depots = await _depotService.GetDepotInfo(false);
                    }
                    catch (Exception ex)
                    {
                        if (await HandleErrorRetryExecution(ex))
                        {
                            // A second failure on the retry is not retried again; it propagates to
                            // the outer catch.
                            Depots = await _depotService.GetDepotInfo(false);
                        }
                        else
                        {
                            IsBusy = false;
                            return;
                        }
                    }
                }

                // Customers load with the same one-retry pattern as depots, and a retry that
                // throws again is likewise handled by the outer catch.
                if (Customers.Count == 0)
                {
                    try
                    {
                        Customers = await _customerService.GetCustomersForAdmin();
                    }
                    catch (Exception ex)
                    {
                        if (await HandleErrorRetryExecution(ex))
                        {
                            Customers = await _customerService.GetCustomersForAdmin();
                        }
                        else
                        {
                            IsBusy = false;
                            return;
                        }
                    }
                }

                // Paging trace from PageNumber 2: NEXT moves to 3 if the current AllOrders list is
                // non-empty and stays at 2 otherwise; PREVIOUS moves to 1. PREVIOUS on page 1
                // fails the > 1 test and falls into the else branch, which sets 1 again; DEFAULT
                // always resets to 1.
                if(pageOperation == PageOperation.NEXT)
                {
                    if (AllOrders.Count > 0)
                        OrderSearch.PageNumber++;
                }
                else if(pageOperation == PageOperation.PREVIOUS && OrderSearch.PageNumber > 1)
                {
                    OrderSearch.PageNumber--;
                }
                else
                {
                    OrderSearch.PageNumber = 1;
                }

                // The filter values are copied into the shared request at search time, so changes
                // in the view take effect only when a search runs.
                OrderSearch.SearchText = SearchText;
                OrderSearch.DepotId = SelectedDepot.Id;
                OrderSearch.CustomerId = SelectedCustomer.Id;
                OrderSearch.MinOrderDate = this.MinDate;
                OrderSearch.MaxOrderDate = this.MaxDate;

                // New list instances are built for each search so that the assignments below pass
                // the setters' reference checks and raise change notifications.
                var approvedOrders = new List<OrderSearchItemsModel>();
                var issuedOrders = new List<OrderSearchItemsModel>();
                var pendingOrders = new List<OrderSearchItemsModel>();
                var expiredOrders = new List<OrderSearchItemsModel>();
                var allOrders = new List<OrderSearchItemsModel>();



                var userProfile = ec.UserProfile;
                // Tab visibility is recomputed from the user's profile on every search.
                SetUISecurity();

                this.ApprovedOrders = approvedOrders;
                this.ExpiredOrders = expiredOrders;
                this.IssuedOrders = issuedOrders;
                this.PendingOrders = pendingOrders;
                this.AllOrders = allOrders;

                // The labels are computed from the lists, so they are raised only after all five
                // lists are replaced; raising them earlier would show the previous counts.
                RaisePropertyChanged(() => AllTabLabel);
                RaisePropertyChanged(() => ApprovedTabLabel);
                RaisePropertyChanged(() => PendingTabLabel);
                RaisePropertyChanged(() => ExpiredTabLabel);
                RaisePropertyChanged(() => IssuedTabLabel);

                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAOrderFilterError);
            }



        }

        /// <summary>
        /// Starts with PageOperation.DEFAULT, so the screen opens on page 1. SearchOrderAsync
        /// catches its own errors, so this catch only sees exceptions that escape that handler;
        /// IsBusy is cleared here even when the search ended in its catch.
        /// </summary>
        public async Task OnApearingAsync()
        {
            try
            {
                IsBusy = true;

                await SearchOrderAsync(PageOperation.DEFAULT);

                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "Error searching orders.");
            }
        }

        /// <summary>
        /// Navigation data is ignored; loading happens in OnApearingAsync instead.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
        }
        
        /// <summary>
        /// Only ever sets flags to true, so a tab shown once stays shown for the life of this view
        /// model. By user type, DEPOT without the approve function gets Issued and Approved, and
        /// DEPOT with it also gets Invoiced. CUSTOMER and BACK_OFFICE get all six tabs, and any
        /// other type switches none on.
        /// </summary>
        private void SetUISecurity()
        {
            var userprofile = ec.UserProfile;

            //Field Admin
            if (ec.TypeOfUser == UserType.DEPOT)
            {
                // Counts the profile's system functions whose Id equals the approve function; zero
                // means the user lacks it.
                var containsFunction = userprofile.SystemFunctions.Where(t => t.Id == (int)SecurityFunctions.SYVELIA_BACKOFFICE_ALLOW_APPROVE).Count();
                if (containsFunction == 0)
                {
                    IsVisibleIssued = true;
                    IsVisibleApproved = true;
                }
            }
            //Backoffice
            if (ec.TypeOfUser == UserType.DEPOT)
            {
                // Same count as above; a non-zero count selects the wider set that adds Invoiced.
                var containsFunction = userprofile.SystemFunctions.Where(t => t.Id == (int)SecurityFunctions.SYVELIA_BACKOFFICE_ALLOW_APPROVE).Count();
                if (containsFunction > 0)
                {
                    IsVisibleIssued = true;
                    IsVisibleApproved = true;
                    IsVisibleInvoiced = true;
                    IsVisibleIssued = true;
                }
            }
            //Customer
            if (ec.TypeOfUser == UserType.CUSTOMER)
            {
                IsVisibleIssued = true;
                IsVisibleApproved = true;
                IsVisibleInvoiced = true;
                IsVisiblePending = true;
                IsVisibleExpired = true;
                IsVisibleRejected = true;
            }
            if (ec.TypeOfUser == UserType.BACK_OFFICE)
            {
                IsVisibleIssued = true;
                IsVisibleApproved = true;
                IsVisibleInvoiced = true;
                IsVisibleIssued = true;
                IsVisiblePending = true;
                IsVisibleExpired = true;
                IsVisibleRejected = true;
            }
        }

        

        /// <summary>
        /// The depot and customer services feed the lookup lists that SearchOrderAsync loads on
        /// first use.
        /// </summary>
        public ArchiveOrderSearchViewModel(IOrderService orderService,
            IDepotService depotService,
            ICustomerService customerService)
        {
            _orderService = orderService;
            _depotService = depotService;
            _customerService = customerService;
        }
    }
}
