/*
 * Turns lists of API response objects into the app's model objects, using one AutoMapper
 * configuration per source and target pair, kept in the instance fields below. Each public method
 * takes its matching configuration, builds a mapper from it, and maps each input element into a
 * new list in input order, so an empty input gives an empty list. The one exception maps a single
 * order object and returns it directly. The only shared state is these configurations, which are
 * set when the object is constructed and never reassigned, so the methods can be called in any
 * order.
 */
namespace Syvelia.Mobile.Core.Services
{
    using System.Collections.Generic;
    using AutoMapper;
    using Syvelia.Mobile.Core.Data;
    using Syvelia.Mobile.Core.Models;

    public class AutoMappingService : IAutoMappingService
    {
        /// <summary>
        /// Each configuration is built once per service instance and reused by every call, so the
        /// expression and type scanning runs once rather than per mapping.
        /// </summary>
        // ShouldMapMethod = false: AutoMapper 10 fails on the generic math methods of .NET 7 and later otherwise.
        MapperConfiguration configVehicleResponseToVehicle = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<VehicleResponse, VehicleModel>(); });
        /// <summary>
        /// Both depot configurations target DepotModel from different response types, so each
        /// source keeps its own member matching. With no ForMember calls, members are paired by
        /// AutoMapper's default name conventions.
        /// </summary>
        MapperConfiguration configCustomerDepotResponseToDepotModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<ApiCustomerDepotResponse, DepotModel>(); });
        MapperConfiguration configDepotResponseToDepotModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<DepotResponse, DepotModel>(); });
        MapperConfiguration configMapMobileCustomerDepotResponseToCustomerDepotPriceModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<MobileCustomerDepotResponse, CustomerDepotPriceModel>(); });
        MapperConfiguration configMapMobileCustomerResponseToCustomerListModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<MobileCustomerListResponse, CustomerListModel>(); });
        /// <summary>
        /// OrderResponse is the source in both this configuration and the next one, with different
        /// targets. Keeping them as separate configurations means each mapper holds only its own
        /// map.
        /// </summary>
        MapperConfiguration configMapOrderListResponseToOrderSearchModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<OrderResponse, OrderSearchItemsModel>(); });
        MapperConfiguration configMapOrderResponseToOrderModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<OrderResponse, OrderModel>(); });
        MapperConfiguration configMapDocumentationResponseToDocumentModel = new MapperConfiguration(cfg => { cfg.ShouldMapMethod = m => false; cfg.CreateMap<DocumentationResponse, DocumentModel>(); });



        /// <summary>
        /// All state comes from the field initializers, so the constructor has no work to do.
        /// </summary>
        public AutoMappingService()
        {
        }

        /// <summary>
        /// A null list makes the foreach throw. A list of three vehicles gives three models, in the
        /// same order.
        /// </summary>
        public List<VehicleModel> MapVehicleResponseToVehicleModel(List<VehicleResponse> response)
        {
            var mapperConfiguration = configVehicleResponseToVehicle;
            // CreateMapper returns a new mapper on each call, but the costly configuration is
            // reused.
            var mapper = mapperConfiguration.CreateMapper();

            var vehicles = new List<VehicleModel>();
            foreach (var vehicle in response)
            {
                var vehicleModel = mapper.Map<VehicleModel>(vehicle);
                vehicles.Add(vehicleModel);
            }

            return vehicles;
        }

        public List<DepotModel> MapApiCustomerDepotResponseToDepotModel(List<ApiCustomerDepotResponse> response)
        {
            var mapperConfiguration = configCustomerDepotResponseToDepotModel;
            var mapper = mapperConfiguration.CreateMapper();

            var depots = new List<DepotModel>();
            foreach (var depot in response)
            {
                var depotModel = mapper.Map<DepotModel>(depot);
                depots.Add(depotModel);
            }

            return depots;
        }

        public List<DepotModel> MapDepotResponseToDepotModel(List<DepotResponse> response)
        {
            var mapperConfiguration = configDepotResponseToDepotModel;
            var mapper = mapperConfiguration.CreateMapper();

            var depots = new List<DepotModel>();
            foreach (var depot in response)
            {
                var depotModel = mapper.Map<DepotModel>(depot);
                depots.Add(depotModel);
            }

            return depots;
        }

        public List<CustomerDepotPriceModel> MapMobileCustomerDepotResponseToCustomerDepotPriceModel(List<MobileCustomerDepotResponse> response)
        {
            var mapperConfiguration = configMapMobileCustomerDepotResponseToCustomerDepotPriceModel;
            var mapper = mapperConfiguration.CreateMapper();

            var prices = new List<CustomerDepotPriceModel>();
            foreach (var price in response)
            {
                var priceModel = mapper.Map<CustomerDepotPriceModel>(price);
                prices.Add(priceModel);
            }

            return prices;
        }

        public List<CustomerListModel> MapMobileCustomerResponseToCustomerListModel(List<MobileCustomerListResponse> response)
        {
            var mapperConfiguration = configMapMobileCustomerResponseToCustomerListModel;
            var mapper = mapperConfiguration.CreateMapper();

            var customers = new List<CustomerListModel>();
            foreach (var customer in response)
            {
                var customerModel = mapper.Map<CustomerListModel>(customer);
                customers.Add(customerModel);
            }

            return customers;
        }

        /// <summary>
        /// Maps one object rather than a list, so there is no loop and no empty-list case here.
        /// </summary>
        public OrderModel MapOrderResponseToOrderModel(OrderResponse response)
        {
            var mapperConfiguration = configMapOrderResponseToOrderModel;
            var mapper = mapperConfiguration.CreateMapper();
            return mapper.Map<OrderModel>(response);
        }

        public List<DocumentModel> MapDocumentationResponseToDocumentModel(List<DocumentationResponse> response)
        {
            var mapperConfiguration = configMapDocumentationResponseToDocumentModel;
            var mapper = mapperConfiguration.CreateMapper();

            var documents = new List<DocumentModel>();
            foreach (var document in response)
            {
                var documentModel = mapper.Map<DocumentModel>(document);
                documents.Add(documentModel);
            }

            return documents;
        }

        /// <summary>
        /// Takes the list wrapper and walks response.Orders, so both the wrapper and its Orders
        /// must be non-null. Each OrderResponse becomes one search item.
        /// </summary>
        public List<OrderSearchItemsModel> MapOrderListResponseToOrderSearchModel(OrderListResponse response)
        {
            var mapperConfiguration = configMapOrderListResponseToOrderSearchModel;
            var mapper = mapperConfiguration.CreateMapper();

            var orders = new List<OrderSearchItemsModel>();
            foreach (var order in response.Orders)
            {
                var orderItem = mapper.Map<OrderSearchItemsModel>(order);
                orders.Add(orderItem);
            }

            return orders;
        }
    }
}
