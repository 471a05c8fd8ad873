/*
 * Reads and changes vehicles through the API, keeping a shared list in
 * CacheService.GetVehiclesAsync. Vehicles fills that list from the server when it is empty or a
 * reload is asked for, then returns a new filtered list sorted by Id. AddVehicle clears the list
 * so the next read refetches, while UpdateVehicle leaves it as it is. VehiclesSearch bypasses the
 * cache, queries the server directly, and drops duplicates by Vrn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;

namespace Syvelia.Mobile.Core.Services
{
    public class VehicleService : ServiceBase, IVehicleService
    {
        public VehicleService() { }

        public async Task<List<VehicleModel>> Vehicles(bool activeOnly, bool loadFromServer = false)
        {
            // An empty cached list counts as not loaded, so when the server has no vehicles it is
            // asked again on every call.
            if (CachingService.GetVehiclesAsync.Count == 0 || loadFromServer)
            {
                var vehicles = await ApiClient.GetVehiclesAsync();
                List<VehicleModel> VehicleModels = PropertyMapper.MapVehicleResponseToVehicleModel(vehicles.Result.Vehicles.ToList());
                CachingService.GetVehiclesAsync = VehicleModels;
            }
            var data = new List<VehicleModel>();
            if (activeOnly)
            {
                data = CachingService.GetVehiclesAsync.Where(t => t.Active == true).ToList();
            }
            else
            {
                data = CachingService.GetVehiclesAsync;
            }
            // Highest Id first; when activeOnly is false, inactive vehicles are included.
            return data.OrderByDescending(t => t.Id).ToList();
        }

        public async Task<List<VehicleModel>> VehiclesSearch(string searchText, bool activeOnly = true)
        {
            // Only the first page, of at most 100 matches, is fetched.
            var request = new VehicleListRequest()
            {
                PageNumber = 1,
                CountPerPage = 100,
                SearchText = searchText
            };
            var response = await ApiClient.GetVehicles2Async(request);
            var vehicles = PropertyMapper.MapVehicleResponseToVehicleModel(response.Result.Vehicles.ToList());
            // Distinct keeps the first vehicle of each duplicate group in this Vrn order, and the
            // final sort by Id then sets the output order.
            vehicles = vehicles.ToList().OrderBy(t => t.Vrn).ToList();
            var models = new List<VehicleModel>();
            if (activeOnly)
            {
                models = vehicles.Where(t => t.Active == true).ToList();
            }
            else
            {
                models = vehicles;
            }
            return models.Distinct(new VehicleVrnComparer()).OrderByDescending(t => t.Id).ToList();
        }

        public async Task AddVehicle(VehicleModel model)
        {
            var vehicle = new VehicleRequest
            {
                Active = model.Active,
                Description = model.Description,
                FleetNumber = model.FleetNumber,
                TrailerFleetVrn = model.TrailerFleetVRN,
                Vrn = model.Vrn
            };
            var request = new AddVehicleRequest
            {
                Vehicle = vehicle,
                CustomerId = ec.UserProfile.Customer.Id
            };
            await ApiClient.AddVehicle2Async(request);
            // Clearing empties the shared cached list in place, so the next Vehicles call reloads
            // from the server.
            CachingService.GetVehiclesAsync.Clear();
        }

        public async Task UpdateVehicle(VehicleModel model)
        {
            // Unlike AddVehicle, errors here go through HandleServicesError, and the cache is left
            // unchanged.
            try
            {
                var request = new EditVehicleRequest
                {
                    Active = model.Active,
                    Description = model.Description,
                    FleetNumber = model.FleetNumber,
                    TrailerFleetVrn = model.TrailerFleetVRN,
                    Vrn = model.Vrn,
                    CustomerId = ec.UserProfile.Customer.Id,
                    Id = model.Id
                };
                await ApiClient.EditVehicleAsync(request);
            }
            catch (Exception e)
            {
                throw await HandleServicesError(e);
            }
        }
    }
    class VehicleVrnComparer : IEqualityComparer<VehicleModel>
    {
        // Vehicles are equal if their vrn is equal.
        public bool Equals(VehicleModel x, VehicleModel y)
        {
            // Vrns match after trimming spaces at both ends, so "AB12 " equals "AB12", and two
            // null Vrns also match.
            return x.Vrn?.Trim() == y.Vrn?.Trim();
        }

        // If Equals() returns true for a pair of objects 
        // then GetHashCode() must return the same value for these objects.

        public int GetHashCode(VehicleModel obj)
        {
            // A constant hash puts every vehicle in one bucket, so Distinct compares each vehicle
            // against the kept ones through Equals, which stays consistent with trimmed Vrn
            // matching.
            return 0;
        }
    }
}
