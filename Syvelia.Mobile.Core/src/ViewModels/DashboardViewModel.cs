/*
 * Drives the dashboard screen. When the page appears, OnApearingAsync tracks the view and picks a
 * greeting from the user's role. SetUISecurity then fetches order counts and rebuilds Samples as
 * one tile per order status. Selecting a tile opens the order search for that tile's status. An
 * order id left in secure storage under "redirectorder" then opens that order's details once and
 * is cleared. Sample is the plain tile record the list binds to.
 */
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using System.Windows.Input;
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Collections.Specialized;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class DashboardViewModel : ViewModelBase
    {
        #region Sample
        /// <summary>
        /// A new Command is built on every read; it navigates with whatever SelectedSample holds,
        /// so a tile must already be selected.
        /// </summary>
        public ICommand ClickThroughOrderSearch => new Command(async () => await ClickThroughOrderSearchAsync());

        private Sample _selectedSample;
        /// <summary>
        /// Only the constructor taking IOrderService sets this; SetUISecurity reads order counts
        /// through it.
        /// </summary>
        private readonly IOrderService _orderService;

        public ObservableRangeCollection<Sample> Samples
        {
            get => _samples;
            set
            {
                if (_samples == value)
                {
                    return;
                }

                _samples = value;
                RaisePropertyChanged(() => Samples);
            }
        }
        #endregion

        public Sample SelectedSample
        {
            get => _selectedSample;
            set
            {
                if (_selectedSample == value)
                {
                    return;
                }

                _selectedSample = value;
                RaisePropertyChanged(() => SelectedSample);

                // The navigation task is not awaited, so the setter returns before the search page
                // is pushed.
                ClickThroughOrderSearchAsync();
            }
        }



        #region Private Variables
        private string _greeting;
        ObservableRangeCollection<Sample> _samples = new ObservableRangeCollection<Sample>();
        #endregion
        public DashboardViewModel(IOrderService orderService)
        {
            _orderService = orderService;
        }

        public DashboardViewModel()
        {

        }



        public string Greeting
        {
            get => _greeting;
            set
            {
                if (_greeting == value)
                    return;

                _greeting = value;
                RaisePropertyChanged(() => Greeting);
            }
        }

        /// <summary>
        /// Does nothing; loading runs in OnApearingAsync each time the page appears.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {

        }


        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("DASHBOARD");
                IsBusy = true;
                // Admins get their user name, customers and drivers their customer's name when one
                // is attached, and depot users the depot name. If no branch matches, Greeting
                // keeps its previous value.
                if (ec.IsAdmin)
                {
                    Greeting = ec.UserProfile.UserName;
                }
                else
                {
                    if (ec.UserProfile.Customer != null && (ec.IsCustomer || ec.IsDriver))
                    {
                        Greeting = ec.UserProfile.Customer.Name;
                    }
                    else if (ec.IsDepot)
                    {
                        Greeting = ec.UserProfile.Depot.Name;
                    }
                }
                // Tiles are built before any redirect, so the dashboard is filled beneath a pushed
                // order page.
                await SetUISecurity();
                string value = await Xamarin.Essentials.SecureStorage.GetAsync("redirectorder");

                if (!string.IsNullOrEmpty(value))
                {
                    TrackEventButtonClick("PUSHNOTIFICATION_ORDEROPEN");
                    // A non-numeric stored value makes Int32.Parse throw into the catch below,
                    // which shows the loading error. Because the key is cleared only after the
                    // fetch, a failed lookup leaves it set for the next appearance.
                    OrderSearchItemsModel ord = await ViewModelLocator.Resolve<OrderService>().GetOrder(Int32.Parse(value), OrderTypeInternal.Fuel);
                    await Xamarin.Essentials.SecureStorage.SetAsync("redirectorder", "");
                    await NavigationService.PushAsync<OrderDetailsViewModel>(ord);
                }

                IsBusy = false;
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, AppResources.SYVELIADashboardLoadingError);
            }
        }

        async Task ClickThroughOrderSearchAsync()
        {

            await NavigationService.PushAsync<OrderSearchViewModel>(SelectedSample.Id);
        }

        async Task SetUISecurity()
        {
            try
            {

                OrderCountModel results = new OrderCountModel();

                // Cleared up front, so an early return after a declined retry leaves the dashboard
                // with no tiles.
                Samples.Clear();
                int? customerId = null;
                try
                {
                    // While a customer application is pending, counts are not fetched and the
                    // application flow is opened instead. results keeps its default values, and
                    // the tiles below are still built from them.
                    if (!IsCustomerApplicationPending)
                    {
                        if (IsCustomer)
                        {
                            // Only customers filter counts by their own customer id; other roles
                            // pass null.
                            customerId = ec.UserProfile?.Customer?.Id;

                        }
                        try
                        {
                            results = await _orderService.GetOrderCounts(customerId);
                        }
                        catch (Exception ex)
                        {
                            // HandleErrorRetryExecution decides whether to try once more;
                            // declining returns without building tiles.
                            if (await HandleErrorRetryExecution(ex))
                            {
                                results = await _orderService.GetOrderCounts(customerId);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        await NavigationService.PushAsync<CustomerApplicationViewModel>(CustomerApplicationSteps.BUSINESSPERSONAL);
                    }
                }
                catch (Exception e)
                {
                    if (await HandleErrorRetryExecution(e))
                    {
                        // This retry has no try of its own, so a second failure falls to the outer
                        // catch, which shows the exception's message.
                        results = await _orderService.GetOrderCounts(customerId);
                    }
                    else
                    {
                        return;
                    }
                }

                var samples = new List<Sample>();
                // Pending and expired tiles appear only for customer, admin or driver roles. A
                // user in none of those roles sees four tiles; the others see six.
                if (IsCustomer || IsAdmin || IsDriver)
                {
                    samples.Add(new Sample(results.PendingOrders.ToString(), "Pending Orders", "orderspending.png", OrderStatus.PENDING));
                    samples.Add(new Sample(results.ExpiredOrder.ToString(), "Expired orders", "ordersexpired.png", OrderStatus.EXPIRED));
                }
                samples.Add(new Sample(results.ApprovedOrders.ToString(), "Approved Orders", "ordersapproved.png", OrderStatus.APPROVED));
                samples.Add(new Sample(results.IssuedOrders.ToString(), "Issued orders", "ordersissued.png", OrderStatus.ISSUED));
                samples.Add(new Sample(results.IssuedAwaitingApproval.ToString(), "Issued awaiting approval", "issued_awaiting_approval.jpg", OrderStatus.ISSUEDAWAITINGAPPROVAL));
                samples.Add(new Sample(results.IssuedDepotRejected.ToString(), "Issued depot rejected", "issued_depot_rejected.jpg", OrderStatus.ISSUEDDEPOTREJECTED));
                // All tiles are added in one AddRange call rather than one Add each.
                Samples.AddRange(samples, NotifyCollectionChangedAction.Add);

            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, e.Message);

            }
        }
    }

    /// <summary>
    /// One dashboard tile: Name carries the count as text, Description the label, Icon the image
    /// file, and Id the order status passed to the search page.
    /// </summary>
    public class Sample
    {
        public Sample(string name, string description, string icon, OrderStatus id)
        {
            this.Name = name;
            this.Description = description;
            this.Icon = icon;
            this.Id = id;
        }

        public OrderStatus Id { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// The dashboard never sets IsModal, IsHidden or IsFlow, so they stay false for its tiles.
        /// </summary>
        public bool IsModal { get; set; }
        public bool IsHidden { get; set; }
        public bool IsFlow { get; set; }
        public virtual int ScreenCount { get { return 1; } }


    }
}
