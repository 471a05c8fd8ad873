/*
 * Loads depot lists from the API and keeps them in the shared cache, reusing cached data only when
 * the caller opts out of a server load. One method caches depot lookups for several service ids in
 * a single shared list. The other picks the admin or customer depot list according to the user
 * type. Any exception, including the one for unsupported user types, goes through
 * HandleServicesError before being thrown.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public class DepotService : ServiceBase, IDepotService
    {
        public async Task<List<DepotModel>> GetDepotServices(int serviceId, bool loadFromServer = true)
        {
            try
            {
                // Fetches when nothing is cached for this serviceId or when loadFromServer is
                // true, which is its default.
                if (CachingService.GetDepotServicesLookupAsync.Where(t => t.ServiceId == serviceId).Count() == 0 || loadFromServer)
                {
                    DepotServiceLookupQueryResponse lookupResponseQuery = await ApiClient.GetDepotServicesLookupAsync(serviceId);
                    List<LookupResponse> lookupResponses = lookupResponseQuery?.Result?.Result;
                    // Only entries for this serviceId are removed before the fresh ones are added,
                    // so cached entries for other services stay. E.g. with services 1 and 2
                    // cached, reloading 2 leaves service 1 untouched and does not duplicate
                    // service 2.
                    CachingService.GetDepotServicesLookupAsync.RemoveAll(t => t.ServiceId == serviceId);
                    foreach (var item in lookupResponses)
                    {
                        // Each lookup's Value becomes the depot Name and its Id becomes the depot
                        // Id; the ServiceId tag is what later filtering relies on.
                        DepotModel depot = new DepotModel
                        {
                            Name = item.Value,
                            Id = item.Id,
                            ServiceId = serviceId
                        };
                        CachingService.GetDepotServicesLookupAsync.Add(depot);
                    }

                }
                // Returns a new filtered list, so a caller adding to or removing from it does not
                // change which entries the cache holds.
                return CachingService.GetDepotServicesLookupAsync.Where(t => t.ServiceId == serviceId).ToList();
            }
            catch (Exception exception)
            {
                throw await HandleServicesError(exception);
            }
        }

        public async Task<List<DepotModel>> GetDepotInfo(bool loadFromServer = true)
        {
            try
            {
                if (ec.TypeOfUser == UserType.BACK_OFFICE)
                {
                    if (CachingService.ApiDepotGetDepotsForAdminGetAsync.Count == 0 || loadFromServer)
                    {
                        DepotListQueryResponse api = await ApiClient.GetDepotsForAdminAsync();
                        // Sorted by name and limited to active depots before mapping, so the
                        // cached list keeps that order.
                        List<DepotResponse> depotList = api.Result.OrderBy(t => t.Name)
                                                                   .Where(t => t.Active == true)
                                                                   .ToList();

                        CachingService.ApiDepotGetDepotsForAdminGetAsync = PropertyMapper
                                                                           .MapDepotResponseToDepotModel(depotList);
                    }
                    // Returns the cached list instance itself, unlike GetDepotServices.
                    return CachingService.ApiDepotGetDepotsForAdminGetAsync;
                }
                else if (ec.TypeOfUser == UserType.CUSTOMER)
                {
                    if (CachingService.ApiDepotGetDepotsForCustomerGetAsync.Count == 0 || loadFromServer)
                    {
                        // Customer depots are requested for ec.UserProfile.Customer.Id and cached
                        // in a list separate from the admin one.
                        CustomerDepotListCommandResponse api = await ApiClient.GetDepotsForCustomerAsync(ec.UserProfile.Customer.Id);
                        List<ApiCustomerDepotResponse> depotList = api.Result.OrderBy(t => t.Name)
                                                                   .Where(t => t.Active == true)
                                                                   .ToList();

                        CachingService.ApiDepotGetDepotsForCustomerGetAsync = PropertyMapper
                                                                           .MapApiCustomerDepotResponseToDepotModel(depotList);
                    }
                    return CachingService.ApiDepotGetDepotsForCustomerGetAsync;

                }
                else
                {
                    throw new NotImplementedException("Not available if you are not a depot or customer type user");
                }
            }
            catch (Exception exception)
            {
                throw await HandleServicesError(exception);
            }
        }
    }
}
