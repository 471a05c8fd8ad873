/*
 * Vehicle search logic: it loads the vehicle list once, filters it locally by SearchText and shows
 * one page of matches. AllVehicles caches every vehicle, AllFilteredVehicles holds all current
 * matches and FilteredVehicles holds the visible page. Each call also rewrites Title and the
 * CanPageNext and CanPagePrevious flags.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using Syvelia.Mobile.Core.Models;

namespace Syvelia.Mobile.Core.ViewModels
{
	public partial class VehicleSearchViewModel
	{
		public async Task SearchVehicleAsync(PageOperation pageOperation)
		{



			List<VehicleSearchItemsModel> allVehicles = new List<VehicleSearchItemsModel>();

			decimal totalPagesCount;
			int offset, startIndex, endIndex, vehicleCounter;


            // NEXT and PREVIOUS move one page. DEFAULT restarts at page 1, so a new search always
            // shows the first page.
            if (pageOperation == PageOperation.NEXT) CurrentPageNumber = CurrentPageNumber + 1;
			if (pageOperation == PageOperation.PREVIOUS) CurrentPageNumber = CurrentPageNumber - 1;
			if (pageOperation == PageOperation.DEFAULT) CurrentPageNumber = 1;

			// The service is called only while the cache is empty. If it returns no vehicles, the
			// next call asks again.
			if (AllVehicles.Count == 0)
			{
				foreach (var item in await _lookups.Vehicles(false, true))
				{
					VehicleSearchItemsModel vehicle = new VehicleSearchItemsModel()
					{
						Description = item.Description,
						FleetNumber = item.FleetNumber,
						Id = item.Id,
						Status = item.Active ? "Active" : "Inactive",
						TrailerFleetVRN = item.TrailerFleetVRN,
						VRN = item.Vrn
					};
					allVehicles.Add(vehicle);
				}
				AllVehicles.Clear();
				AllVehicles.AddRange(allVehicles, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
			}

			//start filter for local
			AllFilteredVehicles.Clear();
			if (!string.IsNullOrEmpty(SearchText))
			{
				// Case-insensitive substring match on VRN, TrailerFleetVRN, FleetNumber and
				// Description, plus a plain Contains on the Id text. A null optional field yields
				// null, and null >= 0 is false.
				var allFilteredVehicles = AllVehicles.Where(t =>
						t.VRN.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0 ||
						t.TrailerFleetVRN?.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0 ||
						t.FleetNumber?.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0 ||
						t.Description?.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0 ||
						t.Id.ToString().Contains(SearchText)
					)?.ToList();
				if (allFilteredVehicles != null)
				{
					AllFilteredVehicles.AddRange(allFilteredVehicles, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
				}
			}
			else
			{
				AllFilteredVehicles.AddRange(AllVehicles, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
			}

			//end filter for local

			Title = "PAGE: " + CurrentPageNumber.ToString() + ",VEHICLES TOTAL:" + AllFilteredVehicles.Count.ToString();

			// For example, 23 matches divided by 10 gives 2.3, which rounds up to 3 pages, so
			// CanPageNext is false on page 3.
			totalPagesCount = Math.Ceiling((decimal)AllFilteredVehicles.Count / VehiclesPerPageCount);

			if (AllFilteredVehicles.Count > VehiclesPerPageCount && CurrentPageNumber < totalPagesCount)
			{
				CanPageNext = true;
			}
			else
			{
				CanPageNext = false;
			}

			if (CurrentPageNumber == 1)
			{
				CanPagePrevious = false;
			}
			else
			{
				CanPagePrevious = true;
			}

			FilteredVehicles.Clear();

			// For example, page 2 gives endIndex 20 and startIndex 10, so matches 10 through 19
			// (zero-based) are shown.
			endIndex = CurrentPageNumber * VehiclesPerPageCount;
			startIndex = endIndex - VehiclesPerPageCount;

			offset = 0;
			foreach (VehicleSearchItemsModel item in AllFilteredVehicles)
			{
				if (offset >= startIndex && offset < endIndex)
				{
					FilteredVehicles.Add(item);
				}
				offset++;
			}
		}

		/// <summary>
		/// Navigates only when SelectedVehicle is set, but it passes the command parameter, not
		/// SelectedVehicle, to VehicleViewModel.
		/// </summary>
		public async Task VehicleSelectAsync(object selectedVehicle)
		{
			if (SelectedVehicle != null)
			{
				await NavigationService.PushAsync<VehicleViewModel>(selectedVehicle);
			}
		}
	}
}
