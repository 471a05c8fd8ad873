using System;
using System.Collections.Generic;
using System.Linq;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;

namespace Syvelia.Mobile.Core.Services
{
    /// <summary>
    /// Initializing settings to be auto mapped.<br/>
    /// Usage: <b>AutoMapper.Mapper.Map&lt;TDestination&gt;(Object);</b> //Where Source object is omitted.<br/>
    /// or Usage: <b>AutoMapper.Mapper.Map&lt;TDestination, TSource&gt;(Object);</b><hr/>
    /// <b>Remarks:</b> Change/ Add Mapping logic in this class if any of your models structure change<br/>
    /// that would no longer implement builtin mapping from AutoMapper.
    /// </summary>
    public interface IAutoMappingService
    {
        /// <summary>
        /// Each list method maps one response list to one model list, keeping one entry per source
        /// item.
        /// </summary>
        List<VehicleModel> MapVehicleResponseToVehicleModel(List<VehicleResponse> response);

        List<DepotModel> MapApiCustomerDepotResponseToDepotModel(List<ApiCustomerDepotResponse> response);

        List<DepotModel> MapDepotResponseToDepotModel(List<DepotResponse> response);

        List<CustomerDepotPriceModel> MapMobileCustomerDepotResponseToCustomerDepotPriceModel(List<MobileCustomerDepotResponse> response);

        List<CustomerListModel> MapMobileCustomerResponseToCustomerListModel(List<MobileCustomerListResponse> response);

        /// <summary>
        /// Takes the whole list response, not a list, so paging data stays outside the returned
        /// items.
        /// </summary>
        List<OrderSearchItemsModel> MapOrderListResponseToOrderSearchModel(OrderListResponse response);

        /// <summary>
        /// Maps a single order, unlike the list-based members of this interface.
        /// </summary>
        OrderModel MapOrderResponseToOrderModel(OrderResponse response);

        List<DocumentModel> MapDocumentationResponseToDocumentModel(List<DocumentationResponse> response);
    }
}
