/*
 * Vehicle list, add, update and text search. Vehicles defaults loadFromServer to false, while
 * VehiclesSearch defaults activeOnly to true.
 */
using Syvelia.Mobile.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public interface IVehicleService
    {
        Task<List<VehicleModel>> Vehicles(bool activeOnly, bool loadFromServer = false);

        Task AddVehicle(VehicleModel model);

        Task UpdateVehicle(VehicleModel model);
        Task<List<VehicleModel>> VehiclesSearch(string searchText, bool activeOnly = true);
    }
}
