/*
 * Loads depot prices and the customer list when the page appears, then narrows the prices to one
 * chosen customer. OnApearingAsync first fetches CustomerDepotPrices for the signed-in user's
 * customer id, allowing one retry, and then refills Customers. Choosing a customer, either from
 * the view or automatically for customer-type users, runs the SelectedCustomer setter. That setter
 * copies the matching rows of CustomerDepotPrices into FilteredCustomerDepotPrices.
 * CustomerDepotPrices must therefore be loaded before SelectedCustomer is assigned, because the
 * setter filters that list directly.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System.Collections.Generic;
using System.Collections.Specialized;
using Syvelia.Mobile.Core.Data;
using UXDivers.Grial;

namespace Syvelia.Mobile.Core.ViewModels
{
	public class PricingViewModel : Syvelia.Mobile.Core.ViewModels.Base.ViewModelBase
	{
		private readonly ICustomerService _customerService;

		/// <summary>
		/// Created on first read, so bindings get an empty collection instead of null until
		/// OnApearingAsync fills it.
		/// </summary>
		Helpers.ObservableRangeCollection<CustomerListModel> _customers;
		public Helpers.ObservableRangeCollection<CustomerListModel> Customers
		{
			get
			{
				if (_customers == null)
				{
					_customers = new Helpers.ObservableRangeCollection<CustomerListModel>();
				}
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
		/// Has no lazy default, unlike the other lists: it stays null until OnApearingAsync loads
		/// it, and the SelectedCustomer setter reads it.
		/// </summary>
		List<CustomerDepotPriceModel> _customerDepotPrices;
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

		List<CustomerDepotPriceModel> _filteredcustomerDepotPrices;
		public List<CustomerDepotPriceModel> FilteredCustomerDepotPrices
		{
			get
			{
				if (_filteredcustomerDepotPrices == null)
				{
					_filteredcustomerDepotPrices = new List<CustomerDepotPriceModel>();
				}
				return _filteredcustomerDepotPrices;
			}
			set
			{
				if (_filteredcustomerDepotPrices == value)
					return;

				_filteredcustomerDepotPrices = value;
				RaisePropertyChanged(() => FilteredCustomerDepotPrices);
			}
		}

		/// <summary>
		/// When nothing is selected, the getter hands out a new empty CustomerListModel instead of
		/// null.
		/// </summary>
		CustomerListModel _selectedCustomer;
		public CustomerListModel SelectedCustomer
		{
			get
			{
				if (_selectedCustomer == null)
				{
					_selectedCustomer = new CustomerListModel();
				}
				return _selectedCustomer;
			}
			set
			{
				if (_selectedCustomer == value)
					return;

				_selectedCustomer = value;
				// The filter reads the getter, not the field. If null was just assigned, it
				// compares against the Id of a fresh empty CustomerListModel. For example, a
				// FirstOrDefault miss in OnApearingAsync ends up here.
				FilteredCustomerDepotPrices = CustomerDepotPrices.Where(t => t.CustomerId == SelectedCustomer.Id).ToList();
				RaisePropertyChanged(() => SelectedCustomer);
				RaisePropertyChanged(() => FilteredCustomerDepotPrices);

			}
		}

		public PricingViewModel(ICustomerService customerService)
		{
            _customerService = customerService;
		}

		public async Task OnApearingAsync()
		{
			try
			{
				TrackEventPageViews("PRICING");
				IsBusy = true;

				#region CUSTOMER

				// Any missing link in the chain makes this null, and null is passed to the service
				// unchanged.
				var customerId = ec?.UserProfile?.Customer?.Id;

				try
				{
					CustomerDepotPrices = await _customerService.GetCustomerDepotPricing(customerId, true);
				}
				catch (Exception ex)
				{
					// Retries the same call once when HandleErrorRetryExecution returns true.
					// Otherwise it clears IsBusy and returns before customers are loaded. An
					// exception from the retry itself is caught by the outer handler.
					if (await HandleErrorRetryExecution(ex))
					{
						CustomerDepotPrices = await _customerService.GetCustomerDepotPricing(customerId, true);
					}
					else { IsBusy = false; return; }
				}

				// Customers is cleared and refilled on each call.
				var customers = await _customerService.GetCustomersForAdmin();
				Customers.Clear();
				Customers.AddRange(customers, NotifyCollectionChangedAction.Add);

				// Only customer-type users get an automatic selection; other users pick one from
				// Customers.
				if (ec.TypeOfUser == UserType.CUSTOMER)
				{
					SelectedCustomer = Customers.FirstOrDefault(t => t.Id == ec.UserProfile?.Customer.Id);
				}
				#endregion

				IsBusy = false;
			}
			catch (Exception ex)
			{
				await TrackErrorShowDialog(ex, AppResources.SYVELIAPricingLoadingError);
			}
		}

		/// <summary>
		/// Does nothing; all loading happens in OnApearingAsync.
		/// </summary>
		public override async Task InitializeAsync(object navigationData)
		{

		}
	}
}
