/*
 * Keeps in-memory copies of lookup data fetched from the server, so services can reuse them
 * instead of calling the API again. Each property wraps one field and creates an empty list, or an
 * empty model, on first read. Callers can therefore call Count, Where, Add or RemoveAll without
 * null checks. Getters hand out the stored instance itself, so a caller that adds to or removes
 * from the returned list changes the cache directly, as the depot lookup code does. Setters
 * replace the whole value; assigning null is allowed, and the next read swaps in a fresh empty
 * instance.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using System.Collections.Generic;

namespace Syvelia.Mobile.Core.Services
{
    public class CacheService
    {
        /// <summary>
        /// Backing fields start null and are filled lazily by their properties, so code inside this
        /// class that reads a field directly can still see null.
        /// </summary>
        private List<DepotModel> _apiDepotGetDepotsForAdminGetAsync;
        private List<DepotModel> _apiDepotGetDepotsForCustomerGetAsync;
        private List<VehicleModel> _GetVehiclesAsync;
        private DriverAttenandantModel _DriversAttendantsAsync;
        private List<CustomerDepotPriceModel> _GetCustomerDepots2Async;
        private List<DepotModel> _getDepotServicesLookupAsync;
        private List<LookupResponse> _apiOrderCancelReasonsGetAsync;

        public List<DepotModel> ApiDepotGetDepotsForAdminGetAsync
        {
            get
            {
                if (_apiDepotGetDepotsForAdminGetAsync == null)
                {
                    _apiDepotGetDepotsForAdminGetAsync = new List<DepotModel>();
                }
                return _apiDepotGetDepotsForAdminGetAsync;
            }
            set
            {
                _apiDepotGetDepotsForAdminGetAsync = value;
            }
        }

        public List<DepotModel> ApiDepotGetDepotsForCustomerGetAsync
        {
            get
            {
                if (_apiDepotGetDepotsForCustomerGetAsync == null)
                {
                    _apiDepotGetDepotsForCustomerGetAsync = new List<DepotModel>();
                }
                return _apiDepotGetDepotsForCustomerGetAsync;
            }
            set
            {
                _apiDepotGetDepotsForCustomerGetAsync = value;
            }
        }

        public List<VehicleModel> GetVehiclesAsync
        {
            get
            {
                if (_GetVehiclesAsync == null)
                {
                    _GetVehiclesAsync = new List<VehicleModel>();
                }
                return _GetVehiclesAsync;
            }
            set
            {
                _GetVehiclesAsync = value;
            }
        }

        /// <summary>
        /// Unlike the list properties, this one holds a single model, created lazily with its
        /// default constructor.
        /// </summary>
        public DriverAttenandantModel DriversAttendantsAsync
        {
            get
            {
                if (_DriversAttendantsAsync == null)
                {
                    _DriversAttendantsAsync = new DriverAttenandantModel();
                }
                return _DriversAttendantsAsync;
            }
            set
            {
                _DriversAttendantsAsync = value;
            }
        }

        /// <summary>
        /// Holds one list for whichever customer was loaded last; it carries no customer id, so
        /// entries for different customers are not kept apart.
        /// </summary>
        public List<CustomerDepotPriceModel> GetCustomerDepots2Async
        {
            get
            {
                if (_GetCustomerDepots2Async == null)
                {
                    _GetCustomerDepots2Async = new List<CustomerDepotPriceModel>();
                }
                return _GetCustomerDepots2Async;
            }
            set
            {
                _GetCustomerDepots2Async = value;
            }
        }

        /// <summary>
        /// Shared by all service ids: each DepotModel carries its ServiceId, and callers filter or
        /// remove by that id rather than replacing the list.
        /// </summary>
        public List<DepotModel> GetDepotServicesLookupAsync
        {
            get
            {
                if (_getDepotServicesLookupAsync == null)
                {
                    _getDepotServicesLookupAsync = new List<DepotModel>();
                }
                return _getDepotServicesLookupAsync;
            }
            set
            {
                _getDepotServicesLookupAsync = value;
            }
        }

        public List<LookupResponse> ApiOrderCancelReasonsGetAsync
        {
            get
            {
                if (_apiOrderCancelReasonsGetAsync == null)
                {
                    _apiOrderCancelReasonsGetAsync = new List<LookupResponse>();
                }
                return _apiOrderCancelReasonsGetAsync;
            }
            set
            {
                _apiOrderCancelReasonsGetAsync = value;
            }
        }
    }
}
