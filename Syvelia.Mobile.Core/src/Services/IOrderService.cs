/*
 * Async order operations: placing, searching by QR code or request, fetching, issuing, rating,
 * rejecting, cancelling, replacing and reinstating orders. It also covers lookups for cancellation
 * reasons, service types and counts, and download links for invoices, QR codes and vouchers. The
 * two GetOrder overloads differ by the orderCategory argument, which selects an OrderModel result;
 * without it the result is an OrderSearchItemsModel.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public interface IOrderService
    {
        Task PlaceOrder(PlaceOrderModel order);

        Task<OrderSearchModel> SearchOrderByQrCode(Guid qrCodeId);

        Task<OrderSearchModel> SearchOrders(OrderListRequestSlow request);

        Task<OrderModel> GetOrder(int orderId, OrderTypeInternal orderType, string orderCategory);

        Task<OrderSearchItemsModel> GetOrder(int orderId, OrderTypeInternal orderType);

        Task IssueOrder(IssueOrderModel order);

        Task<bool> RateOrder(int orderId, int rating);

        /// <summary>
        /// One overload takes an order id and MediaMode and returns a MemoryStream. The other takes
        /// a prepared DocumentModel.
        /// </summary>
        Task<MemoryStream> UploadVoucher(int orderId, MediaMode mode);

        Task UploadVoucher(DocumentModel document);
        Task RejectPreIssuedOrder(int orderId, string reason);

        Task<System.Collections.Generic.List<LookupResponse>> GetCancelationReasons();

        Task<System.Collections.Generic.List<ServiceModel>> GetServiceOrderTypes();

        Task<System.Collections.Generic.List<FileDownloadModel>> GetMultipleVoucherDownloadLinksCode(int orderId);

        /// <summary>
        /// CancelOrder and CancelOrderRequest accept the same request type. ReplaceOrder, below,
        /// takes the order type as a plain int.
        /// </summary>
        Task CancelOrder(CancelOrderRequest request);

        Task CancelOrderRequest(CancelOrderRequest request);

        Task<FileDownloadModel> DownloadInvoice(int orderId);

        Task<OrderCountModel> GetOrderCounts(int? customerId);

        Task<FileDownloadModel> DownloadQRCode(Guid qrCodeId);

        Task<FileDownloadModel> GetVoucherDownloadLinkCode(int orderId);

        Task ReplaceOrder(int orderId, int orderType);

        Task<DriverAttenandantModel> GetIssueDriversAttendants(int orderId, bool loadFromServer = true);

        Task ReinstateOrder(int orderId, string reason);
    }
}
