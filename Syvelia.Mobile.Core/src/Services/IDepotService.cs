/*
 * Async depot lists, either all depots or those for a given service id. Both take a loadFromServer
 * flag that defaults to true.
 */
using Syvelia.Mobile.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public interface IDepotService
    {
        Task<List<DepotModel>> GetDepotInfo(bool loadFromServer = true);

        Task<List<DepotModel>> GetDepotServices(int serviceId, bool loadFromServer = true);
    }
}
