/*
 * Turns a scanned QR value into an order lookup and opens the first order found. The ScanResult
 * command hands the scan to SearchOrder. SearchOrder uses _searchInProgress to ignore scans that
 * arrive while one is running, parses the value as a Guid and queries the order service. It then
 * either pushes OrderDetailsViewModel or shows a not-found dialog. InitializeAsync requests camera
 * permission and subscribes to that dialog's "yes" and "no" messages.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Microsoft.AppCenter.Analytics;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
	public class QRCodeViewModel : ViewModels.Base.ViewModelBase
	{
		private readonly IOrderService _orderService;

		public ICommand ScanResult
		{
			get
			{
				// A new Command is built on every read. The scanned value arrives as the command
				// parameter.
				return new Command(async qrCode => { await SearchOrder(qrCode); });
			}
		}

		public async Task NavigateToOrderDetails(OrderSearchItemsModel order)
		{
			await NavigationService.PushAsync<OrderDetailsViewModel>(order);
		}

		public QRCodeViewModel(IOrderService orderService)
		{
			TrackEventPageViews("QR_CODE");
			_orderService = orderService;
		}

		OrderListRequestSlow _orderSearch;
		public OrderListRequestSlow OrderSearch
		{
			get
			{
				if (_orderSearch == null)
				{
                    _orderSearch = new OrderListRequestSlow();
                }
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


		bool _searchInProgress;
		/// <summary>
		/// Returns true after navigating, false when nothing was found or an error occurred, and
		/// null when another search was already running.
		/// </summary>
		public async Task<bool?> SearchOrder(object QRCodeId)
		{
			bool started = false;
            
			try
			{
				if (!_searchInProgress)
				{
					_searchInProgress = true;
					started = true;
					TrackEventButtonClick("QR_SEARCH_ORDER");

					// A value that is not a Guid leaves guid as Guid.Empty. For example, the text
					// "abc" skips the service call and falls through to the not-found dialog.
					Guid.TryParse(QRCodeId.ToString(), out Guid guid);

					if (guid != Guid.Empty)
					{
						var resp = await _orderService.SearchOrderByQrCode(guid);
						// Returns inside the loop, so only the first order is opened. An empty
						// list reaches the dialog, and a null response throws into the catch.
						foreach (var item in resp?.Orders)
						{
							await NavigateToOrderDetails(item);
							return true;
						}
					}

					await ShowYesNoSimpleDialog(NotificationType.Notification,
										 "No order was found matching this order number.", null);
					return false;

				}
				return null;
			}
			catch (Exception ex)
			{
				// Every exception, including a failed service call, shows the same not-found
				// dialog and returns false.
				await ShowYesNoSimpleDialog(NotificationType.Notification,
										 "No order was found matching this order number.", null);
				return false;
			}
			finally
			{
				// The flag is cleared on every exit path of the call that set it.
				if (started)
					_searchInProgress = false;
			}
		}

		public override async Task InitializeAsync(object navigationData)
		{
			try
			{
				var status = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);

				// Subscriptions are keyed to this instance. Answering "yes" on the dialog opens
				// manual order search with no navigation data.
				Xamarin.Forms.MessagingCenter.Subscribe<SYVELIAYesNoSimpleDialog>(this, "yes", async (sender) =>
				{
					await NavigationService.PushAsync<OrderSearchViewModel>(null);
				});

				Xamarin.Forms.MessagingCenter.Subscribe<SYVELIAYesNoSimpleDialog>(this, "no", async (sender) =>
				{
					// Also clears the guard flag, which lets a new scan start.
					_searchInProgress = false;
				});

			}
			catch (Exception ex)
			{
				await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
			}
		}
	}
}
