/*
 * Async customer lookups: account detail and depot pricing for an optional customer id, and a
 * customer list for admins. Pricing takes a loadFromServer flag that defaults to true.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public interface ICustomerService
    {
        Task<CustomerAccountDetailModel> GetCustomerAccountDetail(int? customerId);
        Task<List<CustomerDepotPriceModel>> GetCustomerDepotPricing(int? customerId, bool loadFromServer = true);
        Task<List<CustomerListModel>> GetCustomersForAdmin();
    }
}
