/*
 * Backs a customer account detail screen: on appearing it loads the customer list and, for a
 * customer-type user, selects that user's own entry. Setting SelectedCustomer starts LoadCustomer,
 * which fetches the account detail for the selected id and stores it in AccountDetail. Storing
 * AccountDetail re-notifies the three colour properties, each of which reads one balance string
 * from it. InfoCommand passes a key string to InfoPopup, which shows matching help text in a
 * dialog. Each service load gets one retry if HandleErrorRetryExecution agrees, and IsBusy is set
 * true for the duration of each load.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class CustomerAccountDetailViewModel : ViewModelBase
    {
        public ICommand InfoCommand
        {
            get
            {
                // Every read of this property builds a new Command, and the command parameter x is
                // passed straight through to InfoPopup as the help key.
                return new Command(async (x) => {
                    await InfoPopup(x);
                });
            }
        }

        private CustomerAccountDetailModel _accountDetail;
        public CustomerAccountDetailModel AccountDetail
        {
            get
            {
                return _accountDetail;
            }
            set
            {
                _accountDetail = value;
                RaisePropertyChanged(() => AccountDetail);
                // The colour properties are computed from AccountDetail and have no setters of
                // their own, so this setter must raise their notifications or bound views would
                // keep the previous customer's colours.
                RaisePropertyChanged(() => LedgerBalanceColor);
                RaisePropertyChanged(() => AvailableCreditColor);
                RaisePropertyChanged(() => OverallBalanceColor);
            }
        }

        public async Task InfoPopup(object action)
        {
            // The command parameter's ToString() is the key; a key matching no case leaves body
            // empty, so the dialog is shown with empty text.
            var type = action.ToString();
            var body = string.Empty;

            switch (type)
            {
                case "credit_limit":
                    body = "The maximum credit facility you have on your account. If you are a pre-paid customer this will always be 0.";
                    break;
                case "ledger_balance":
                    body = "This value includes processed transactions on the accounting system, such as banked payments, credit notes and invoices.";
                    break;
                case "issued_notinvoiced":
                    body = "These are orders where the fuel has already been drawn, the invoices are awaiting processing, and once processed will be included in your ledger balance.";
                    break;
                case "approved_notissued":
                    body = "Orders sitting at the depots waiting to be fueled. " +
                        "NOTE: This value may vary if for example, an order is cancelled , or if the ordered amount and fueled amount varies. Changes and actual values will update your credit available and ledger balance accordingly.";
                    break;
                case "overall_balance":
                    body = "This is a calculated field. The formula subtracts the sum of Issued not Invoiced and Approved not Issued from your ledger balance. This total is what your ledger should look like once all orders have been issued and invoiced";
                    break;
                case "amount_torelease":
                    body = "The value/sum of orders placed that are in a pending status due to the ordered amount being more than the available credit";
                    break;
                case "paid_notprocessed":
                    body = "This line item indicates a payment received as per the system, but not yet allocated to the ledger. Once the funds are received by the bank they will be posted to your ledger. Note - This value is included in your available credit even if it has not yet been banked. This is to prevent bank delays from impacting your ability to order fuel.";
                    break;
                case "available_credit":
                    body = "This value will always be the most accurate number of your available credit or value owing. This number calculates every variable, to give you the most up to date status of your account, this will include your available balance, minus your pending orders.";
                    break;
            }

            await ShowSimpleDialog(NotificationType.Notification, body, null);
        }

        public string LedgerBalanceColor
        {
            get
            {
                // Example: a LedgerBalance of "-150.00" parses to -150.00, which is below zero,
                // giving "red"; "0", "25.50", an empty string or a null AccountDetail all give
                // "green".
                if (AccountDetail != null && !string.IsNullOrEmpty(AccountDetail.LedgerBalance) && decimal.Parse(AccountDetail.LedgerBalance) < 0)
                {
                    return "red";
                }
                return "green";
            }
        }

        public string OverallBalanceColor
        {
            get
            {
                // Same rule as LedgerBalanceColor, applied to OverallSYVELIABalance.
                if (AccountDetail != null && !string.IsNullOrEmpty(AccountDetail.OverallSYVELIABalance) && decimal.Parse(AccountDetail.OverallSYVELIABalance) < 0)
                {
                    return "red";
                }
                return "green";
            }
        }

        public string AvailableCreditColor
        {
            get
            {
                // Same rule as LedgerBalanceColor, applied to AvailableCredit.
                if (AccountDetail != null && !string.IsNullOrEmpty(AccountDetail.AvailableCredit) && decimal.Parse(AccountDetail.AvailableCredit) < 0)
                {
                    return "red";
                }
                return "green";
            }
        }

        private CustomerDetailModel _selectedCustomerDetail;

        private List<CustomerListModel> _customers;
        public List<CustomerListModel> Customers
        {
            get
            {
                // Lazily creates an empty list so bindings and the FirstOrDefault lookup in
                // OnApearingAsync never see null.
                if (_customers == null)
                {
                    _customers = new List<CustomerListModel>();
                }
                return _customers;
            }
            set
            {
                // Reference comparison: assigning the same list instance again raises no
                // notification.
                if (_customers == value)
                    return;

                _customers = value;
                RaisePropertyChanged(() => Customers);
            }
        }
        private readonly ICustomerService _customerService;
        private readonly IVehicleService _lookups;

        private CustomerListModel _selectedCustomer;

        public CustomerListModel SelectedCustomer
        {
            get
            {
                // Reads never return null; LoadCustomer depends on this when it reads
                // SelectedCustomer.Id without a null check.
                if (_selectedCustomer == null)
                {
                    _selectedCustomer = new CustomerListModel();
                }
                return _selectedCustomer;
            }
            set
            {
                // Re-selecting the same instance neither reloads nor notifies.
                if (value == _selectedCustomer) return;
                _selectedCustomer = value;
                // LoadCustomer is started without being awaited, so the notification below is
                // raised before the account detail arrives; LoadCustomer raises it again after the
                // fetch.
                LoadCustomer();
                RaisePropertyChanged(() => SelectedCustomer);
            }
        }


        public async Task LoadCustomer()
        {
            try
            {
                IsBusy = true;
                // An Id of 0 is treated as no customer selected: nothing is fetched, and IsBusy is
                // cleared at once.
                if (SelectedCustomer.Id != 0)
                {
                    try
                    {
                        AccountDetail = await _customerService.GetCustomerAccountDetail(SelectedCustomer.Id);
                    }
                    catch (Exception e)
                    {
                        // One retry only: if the handler returns true the fetch runs once more,
                        // and a second failure goes to the outer catch, which shows the account
                        // loading error. If it returns false, IsBusy is cleared and the method
                        // returns without changing AccountDetail.
                        if (await HandleErrorRetryExecution(e))
                        {
                            AccountDetail = await _customerService.GetCustomerAccountDetail(SelectedCustomer.Id);
                        }
                        else { IsBusy = false; return; }
                    }
                    // Raised again after the awaited fetch so bindings refresh once the loaded
                    // detail is in place.
                    RaisePropertyChanged(() => SelectedCustomer);
                    RaisePropertyChanged(() => AccountDetail);
                }

                IsBusy = false;
            }
            catch (Exception e) { await TrackErrorShowDialog(e, AppResources.SYVELIACustomerAccountLoadingError); }
        }


        private List<VehicleModel> _vehicles;
        public List<VehicleModel> Vehicles
        {
            get
            {
                if (_vehicles == null)
                {
                    _vehicles = new List<VehicleModel>();
                }
                return _vehicles;
            }
            set
            {
                _vehicles = value;
                RaisePropertyChanged(() => Vehicles);
            }
        }

        private VehicleModel _selectedVehicle;
        public VehicleModel SelectedVehicle
        {
            get
            {
                return _selectedVehicle;
            }
            set
            {
                _selectedVehicle = value;
                RaisePropertyChanged(() => SelectedVehicle);
            }
        }

        public CustomerAccountDetailViewModel(ICustomerService customerService)
        {
            _customerService = customerService;
            // The vehicle service is resolved from ViewModelLocator rather than passed to this
            // constructor.
            _lookups = ViewModelLocator.Resolve<IVehicleService>();
            _customerService = customerService;
        }
        public CustomerAccountDetailViewModel()
        {
            
        }

        /// <summary>
        /// Records a page view under "CUSTOMER_ACCOUNT_DETAIL", then loads the customer list using
        /// the same one-retry pattern as LoadCustomer.
        /// </summary>
        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("CUSTOMER_ACCOUNT_DETAIL");
                IsBusy = true;
                try
                {
                    Customers = await _customerService.GetCustomersForAdmin();
                }
                catch (Exception e)
                {
                    if (await HandleErrorRetryExecution(e))
                    {
                        Customers = await _customerService.GetCustomersForAdmin();
                    }
                    else { IsBusy = false; return; }
                }

                // Only customer-type users get an automatic selection; the entry is matched on
                // UserProfile?.Customer.Id. If nothing matches, FirstOrDefault yields null, and
                // the SelectedCustomer getter then substitutes a new empty model when LoadCustomer
                // reads it.
                if (ec.TypeOfUser == UserType.CUSTOMER)
                {
                    // Assigning through the property starts LoadCustomer for the matched customer.
                    SelectedCustomer = Customers.FirstOrDefault(t => t.Id == ec.UserProfile?.Customer.Id);
                }
                IsBusy= false;
            }
            catch (Exception e) { await TrackErrorShowDialog(e, AppResources.SYVELIACustomerAccountLoadingError); }

        }

        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                // Any failure in the base initialisation is tracked and shown with the general
                // screen-load message instead of propagating to the caller.
                await base.InitializeAsync(navigationData);
            }
            catch (Exception e) { await TrackErrorShowDialog(e, AppResources.SYVELIAGeneralScreenLoadError); }
        }
    }
}
