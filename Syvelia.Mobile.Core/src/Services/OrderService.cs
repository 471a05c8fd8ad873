/*
 * Wraps the order endpoints of the backend API for the mobile app, turning app models into
 * requests and API responses into display models. The search methods turn raw orders into list
 * items with price text, and the short GetOrder overload calls the detailed one and converts its
 * result. Driver and attendant lists and cancel reasons are kept in CachingService between calls.
 * A voucher photo is taken or picked, resized, base64 encoded and passed to the document overload
 * of UploadVoucher. Failures mostly go through HandleServicesError: most methods throw the
 * exception it returns, while the approve, reject and issue methods rethrow the original, and two
 * lookups have no catch at all.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Services.Dependency;
using Xamarin.Forms;
using System.Net.Http;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using System.IO;
using Syvelia.Mobile.Core.Helpers;
using System.Net.Http.Headers;

namespace Syvelia.Mobile.Core.Services
{
    /// <seealso cref="Syvelia.Mobile.Core.Services.ServiceBase" />
    /// <seealso cref="Services.IOrderService" />
    public class OrderService : ServiceBase, IOrderService
    {
        public OrderService()
        {
        }

        /// <summary>
        /// Searches the order by qr code.
        /// </summary>
        /// <param name="qrCodeId">The qr code identifier.</param>
        /// <returns></returns>
        public async Task<OrderSearchModel> SearchOrderByQrCode(Guid qrCodeId)
        {
            try
            {
                // The GUID is sent in its default hyphenated string form, and every mapping line
                // below reads the single order under data.Result.Order. A missing Result or Order
                // throws a NullReferenceException at its first use, which the catch routes through
                // HandleServicesError.
                var data = await ApiClient.GetOrderByQrCodeAsync(qrCodeId.ToString());
                // Map the data
                OrderSearchModel result = new OrderSearchModel { OrdersCount = 1, TotalCount = 1 };

                string price = "0:00";

                double amount = 0.0;
                // Service orders are priced as fuel price times litres, and every other type uses
                // the server's TotalAmount. For example, FuelPrice 15.5 and Litres 200 give 3100
                // and the text "R3100". The number is appended with default double formatting, so
                // no fixed decimals are applied.
                if (data.Result.Order.OrderTypeId == (int)OrderTypeInternal.Service)
                {
                    amount = data.Result.Order.FuelPrice * data.Result.Order.Litres;
                    price = "R" + amount;
                }
                else
                {
                    amount = data.Result.Order.TotalAmount;
                    price = "R" + amount;
                }

                // Unlike SearchOrders, this mapping turns a null truck registration, driver name
                // or issuer first name into an empty string. Null ratings become 0 and a null
                // order type falls back to Fuel. IdDisplay joins the prefix and the id, so prefix
                // "SO" with id 105 gives "SO105", and a null prefix gives just "105".
                OrderSearchItemsModel order = new OrderSearchItemsModel
                {
                    HasVoucher = data.Result.Order.HasVoucher,
                    QRCodeId = data.Result.Order.QrCodeId ?? Guid.Empty,
                    DepotName = data.Result.Order?.DepotName,
                    Id = data.Result.Order.Id,
                    OrderedQuantity = Convert.ToDouble(data.Result.Order.Litres),
                    OrderedAmountNumeric = amount,
                    IdDisplay = data.Result.Order.ServiceOrderPrefix + data.Result.Order.Id,
                    OrderNumber = data.Result.Order?.OrderNumber,
                    Status = data.Result.Order?.Status,
                    TruckRegistrationNumber = data.Result.Order?.TruckRegistrationNumber == null ? "" : data.Result.Order?.TruckRegistrationNumber,
                    Category = data.Result.Order.Category,
                    OrderedAmount = price,
                    AttendantRating =
                        data.Result.Order?.AttendantRating == null
                            ? 0
                            : (decimal)data.Result.Order?.AttendantRating,
                    DriverRating =
                        data.Result.Order?.DriverRating == null ? 0 : (decimal)data.Result.Order?.DriverRating,
                    LitresIssued = Convert.ToDouble(data.Result.Order.LitresIssued),
                    DriverName = data.Result.Order?.DriverName == null ? "" : data.Result.Order?.DriverName,
                    DriverId = data.Result.Order?.DriverId,
                    IssuedBy = data.Result.Order?.IssuedBy?.FirstName == null ? "" : data.Result.Order?.IssuedBy?.FirstName,
                    IssuedById = data.Result.Order?.IssuedBy?.Id,
                    DateApproved = data.Result.Order?.DateApproved,
                    OrderType =
                        data.Result.Order?.OrderTypeId == null
                            ? OrderTypeInternal.Fuel
                            : (OrderTypeInternal)data.Result.Order.OrderTypeId,
                };

                // The counts were fixed at 1 when the model was created, matching the single item
                // added here, so callers can treat the result like one page from SearchOrders.
                result.Orders.Add(order);
                // Return the data
                return result;

            }
            catch (Exception exc)
            {
                // HandleServicesError produces the exception that is thrown, so callers see its
                // result rather than exc itself.
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Searches the orders.
        /// </summary>
        /// <returns>The orders.</returns>
        /// <param name="request">Request.</param>
        public async Task<OrderSearchModel> SearchOrders(OrderListRequestSlow request)
        {
            // The request goes to the paging endpoint unchanged. OrdersCount and TotalCount are
            // copied from the response rather than counted here, so they can differ from the
            // number of items mapped below.
            try
            {
                // Get the data
                var data = await ApiClient.GetOrdersWithPagingAsync(request);
                // Map the data
                OrderSearchModel result = new OrderSearchModel { OrdersCount = data.Result.OrdersCount, TotalCount = data.Result.TotalCount };

                foreach (var item in data.Result.Orders)
                {
                    string price = "0:00";

                    double amount = 0.0;
                    // Same pricing rule as SearchOrderByQrCode. For example, a non-service order
                    // with TotalAmount 850 gives amount 850 and the text "R850".
                    if (item.OrderTypeId == (int)OrderTypeInternal.Service)
                    {
                        amount = item.FuelPrice * item.Litres;
                        price = "R" + amount;
                    }
                    else
                    {
                        amount = item.TotalAmount;
                        price = "R" + amount;
                    }

                    // Nullable ratings default to 0 before the decimal cast. Truck registration,
                    // driver name and issuer stay null when absent, unlike the QR lookup, which
                    // substitutes empty strings, so views showing these fields must tolerate null
                    // here.
                    OrderSearchItemsModel order = new OrderSearchItemsModel
                    {
                        HasVoucher = item.HasVoucher,
                        QRCodeId = item.QrCodeId ?? Guid.Empty,
                        DepotName = item?.DepotName,
                        Id = item.Id,
                        OrderedQuantity = Convert.ToDouble(item.Litres),
                        OrderedAmountNumeric = amount,
                        IdDisplay = item.ServiceOrderPrefix + item.Id,
                        OrderNumber = item?.OrderNumber,
                        Status = item?.Status,
                        TruckRegistrationNumber = item?.TruckRegistrationNumber,
                        Category = item.Category,
                        OrderedAmount = price,

                        AttendantRating = (decimal)(item.AttendantRating ?? 0),
                        DriverRating = (decimal)(item.DriverRating ?? 0),
                        LitresIssued = Convert.ToDouble(item.LitresIssued),
                        IssuedById = item?.IssuedBy?.Id,
                        IssuedBy = item?.IssuedBy?.FirstName,
                        DriverId = item.DriverId,
                        DriverName = item?.DriverName,

                        DateApproved = item?.DateApproved,
                        OrderType = item?.OrderTypeId == null ? OrderTypeInternal.Fuel : (OrderTypeInternal)item?.OrderTypeId,
                    };

                    // An empty Orders list from the server yields a model with no items but with
                    // the server's counts intact.
                    result.Orders.Add(order);
                }

                // Return the data
                return result;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Gets the issue driver attendant.
        /// </summary>
        /// <returns>The issue driver attendant.</returns>
        /// <param name="orderId">Order identifier.</param>
        public async Task<DriverAttenandantModel> GetIssueDriversAttendants(int orderId, bool loadFromServer = true)
        {
            // The left operand is evaluated first, so the cached model and both its lists must
            // already exist even when loadFromServer is true. The fetch is skipped only when the
            // caller passes false and the cache already holds at least one driver or attendant;
            // with the default true, every call fetches.
            if ((CachingService.DriversAttendantsAsync.Drivers.Count == 0 && CachingService.DriversAttendantsAsync.Attendants.Count == 0) || loadFromServer)
            {
                var request = new DriversAttendantsRequest { OrderId = orderId };
                // The order id is the only filter sent. Failures are not caught in this method, so
                // they reach the caller without passing through HandleServicesError.
                var data = await ApiClient.DriversAttendantsAsync(request);

                var driversResp = data.Result.Driver;
                var attendantsResp = data.Result.Attendants;

                // Attendants and drivers are copied into new observable collections of new items
                // that keep only id, user name and display name.
                ObservableRangeCollection<DriverAttendantItem> attendants = new ObservableRangeCollection<DriverAttendantItem>();
                foreach (var item in attendantsResp)
                {
                    DriverAttendantItem attendant = new DriverAttendantItem
                    {
                        Id = item.Id,
                        UserName = item.Username,
                        DisplayName = item.DisplayName,
                    };

                    attendants.Add(attendant);
                }



                ObservableRangeCollection<DriverAttendantItem> drivers = new ObservableRangeCollection<DriverAttendantItem>();
                foreach (var item in driversResp)
                {
                    DriverAttendantItem driver = new DriverAttendantItem
                    {
                        Id = item.Id,
                        UserName = item.Username,
                        DisplayName = item.DisplayName,
                    };

                    drivers.Add(driver);
                }

                // The validation flags from the server are stored together with the lists, so a
                // cached model keeps the flags of the order it was loaded for.
                DriverAttenandantModel driverAttenandant = new DriverAttenandantModel
                {
                    Attendants = attendants,
                    Drivers = drivers,
                    ValidateAttendant = data.Result.ValidateAttendant,
                    ValidateDriver = data.Result.ValidateDriver
                };
                // The cache holds one model whatever the orderId, so a later call with
                // loadFromServer false returns the lists fetched for whichever order was loaded
                // last.
                CachingService.DriversAttendantsAsync = driverAttenandant;
            }

            return CachingService.DriversAttendantsAsync;
        }

        /// <summary>
        /// Gets the order counts.
        /// </summary>
        /// <returns>The order counts.</returns>
        /// <param name="customerId">Customer identifier.</param>
        public async Task<OrderCountModel> GetOrderCounts(int? customerId)
        {
            // The nullable customer id is passed straight through, and each count is copied field
            // by field into a new model.
            try
            {
                // Get the data
                var data = await ApiClient .GetOrderCountAsync(customerId);

                // Map the data
                OrderCountModel countModel = new OrderCountModel();

                _ = data.Result.ApprovedOrders;

                countModel.ApprovedOrders = data.Result.ApprovedOrders;

                _ = data.Result.ExpiredOrder;

                countModel.ExpiredOrder = data.Result.ExpiredOrder;
                _ = data.Result.IssuedOrders;
                countModel.IssuedOrders = data.Result.IssuedOrders;
                _ = data.Result.PendingOrders;
                countModel.PendingOrders = data.Result.PendingOrders;
                _ = data.Result.RequestReplacement;
                // The server field RequestReplacement lands in ReplacementOrder; the other counts
                // keep matching names.
                countModel.ReplacementOrder = data.Result.RequestReplacement;
                _ = data.Result.IssuedAwaitingApproval;
                countModel.IssuedAwaitingApproval = data.Result.IssuedAwaitingApproval;

                _ = data.Result.IssuedDepotRejected;
                countModel.IssuedDepotRejected = data.Result.IssuedDepotRejected;
                return countModel;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Rates the order.
        /// </summary>
        /// <returns><c>true</c>, if order was rated, <c>false</c> otherwise.</returns>
        /// <param name="orderId">Order identifier.</param>
        /// <param name="rating">Rating.</param>
        public async Task<bool> RateOrder(int orderId, int rating)
        {
            try
            {
                RateOrderRequest request = new RateOrderRequest
                {
                    OrderId = orderId,
                    Rating = rating
                };

                var response = await ApiClient.RateOrderAsync(request);

                // The server's Rated flag is returned as is. A failed call throws through
                // HandleServicesError rather than returning false.
                return response.Rated;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="orderId">Order identifier.</param>
        /// <param name="orderType"></param>
        public async Task<OrderSearchItemsModel> GetOrder(int orderId, OrderTypeInternal orderType)
        {
            // Always calls the detailed overload with the category "fuel", so Category on the
            // result is "fuel" whatever orderType is passed. This method has no catch, so errors
            // arrive already passed through HandleServicesError by the overload.
            OrderModel fromOrderModel = await GetOrder(orderId, orderType, "fuel");

            // This mapping differs from the search mappings in three ways. OrderedAmount is
            // TotalAmount as plain text, with no "R" prefix and no service price rule. IdDisplay
            // is the bare id with no prefix. An OrderTypeId of 0 falls back to Fuel.
            return new OrderSearchItemsModel()
            {

                HasVoucher = fromOrderModel.HasVoucher,
                DepotName = fromOrderModel?.DepotName,
                Id = fromOrderModel.Id,
                OrderedQuantity = (double)fromOrderModel.Litres,
                OrderedAmountNumeric = (double)fromOrderModel.TotalAmount,
                OrderNumber = fromOrderModel?.OrderNumber,
                Status = fromOrderModel?.Status,
                TruckRegistrationNumber = fromOrderModel.TruckRegistrationNumber,
                Category = fromOrderModel.Category,
                OrderedAmount = fromOrderModel.TotalAmount.ToString(),
                AttendantRating = fromOrderModel.AttendantRating,
                DriverRating = fromOrderModel.DriverRating,
                LitresIssued = (double)fromOrderModel.LitresIssued,
                DriverName = fromOrderModel.DriverName,
                DriverId = fromOrderModel.DriverId,
                IdDisplay = fromOrderModel.Id.ToString(),
                IssuedBy = fromOrderModel.IssuedByDisplay,
                DateApproved = fromOrderModel.DateApproved,
                IssuedById = fromOrderModel.IssuedById,
                OrderType = fromOrderModel.OrderTypeId == 0 ? OrderTypeInternal.Fuel : (OrderTypeInternal)fromOrderModel.OrderTypeId,
                QRCodeId = fromOrderModel.QRCodeId,
            };
        }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="orderId">Order identifier.</param>
        public async Task<OrderModel> GetOrder(int orderId, OrderTypeInternal orderType, string orderCategory)
        {
            // Fetches the order by its id as a string and the enum's integer value, then maps it
            // with PropertyMapper. The assignments below then set fields directly, replacing
            // whatever the mapper put in them.
            try
            {
                // Get the data
                var data = await ApiClient.GetOrderByIdAsync(orderId.ToString(), (int)orderType, null);
                // Map the data
                var result = PropertyMapper.MapOrderResponseToOrderModel(data.Result.Order);

                result.CustomerName = data.Result?.Order?.Customer?.Name;
                result.DriverName = data.Result?.Order?.DriverName;
                // OrderType comes from the name of the argument's enum value, while OrderTypeId on
                // the next line comes from the server, so the two disagree if the caller passed a
                // different type.
                result.OrderType = orderType.ToString();
                // Value throws InvalidOperationException when the response has no order type id,
                // and the catch hands that exception to HandleServicesError.
                result.OrderTypeId = (data.Result?.Order?.OrderTypeId).Value;
                // Category is taken from the argument, not from the response.
                result.Category = orderCategory;
                // A missing issuer, or an issuer with no id, is stored as 0 rather than null.
                result.IssuedById = data.Result?.Order?.IssuedBy?.Id == null ? 0 : data.Result.Order.IssuedBy.Id.Value;
                result.IssuedByDisplay = data.Result?.Order?.IssuedBy?.FirstName;
                // Return the data
                return result;


            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Downloads the qr code.
        /// </summary>
        /// <returns>The qr code.</returns>
        /// <param name="qrCodeId">Qr code identifier.</param>
        public async Task<FileDownloadModel> DownloadQRCode(Guid qrCodeId)
        {
            try
            {
                // The link is always requested with the Fuel order type, whatever the order's own
                // type.
                var qrCodeLink = await ApiClient.DownloadOrderQrCodeLinkAsync(qrCodeId, (int)OrderTypeInternal.Fuel);

                if (qrCodeLink.Url != null)
                {
                    // Size -1 marks the size as unknown. DownloadInvoice is the only method in
                    // this class that fills in a real size.
                    var doc = new FileDownloadModel()
                    {
                        URL = qrCodeLink.Url,
                        Size = -1,
                        FileName = qrCodeLink.FileName
                    };
                    return doc;

                }

                // A response without a URL yields null rather than an exception, so callers must
                // check for null.
                return null;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Downloads the voucher.
        /// </summary>
        /// <returns>The voucher.</returns>
        /// <param name="orderId">Order identifier.</param>
        public async Task<FileDownloadModel> GetVoucherDownloadLinkCode(int orderId)
        {
            try
            {
                // Passes the order id with a null second argument. The null-URL rule of
                // DownloadQRCode applies here too.
                var voucherLink = await ApiClient.DownloadOrderVoucherLinkAsync(orderId, null);

                if (voucherLink.Url != null)
                {
                    var doc = new FileDownloadModel()
                    {
                        URL = voucherLink.Url,
                        Size = -1,
                        FileName = voucherLink.FileName
                    };
                    return doc;

                }

                return null;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Gets the multiple voucher download links code.
        /// </summary>
        /// <returns>The multiple voucher download links code.</returns>
        /// <param name="orderId">Order identifier.</param>
        public async Task<List<FileDownloadModel>> GetMultipleVoucherDownloadLinksCode(int orderId)
        {
            try
            {
                // Uses the same document endpoint as GetOrderDocuments, but passes true as the
                // second argument where that method passes null.
                var documents = await ApiClient.GetDocumentsByOrderIDAsync(orderId, true);
                List<FileDownloadModel> fileDownloads = new List<FileDownloadModel>();
                // A null Result and an empty one both give an empty list, so callers never receive
                // null from this method.
                if (documents.Result != null)
                {
                    foreach (var item in documents.Result)
                    {
                        // The document's Name becomes the file name, and Size is left at -1 as in
                        // the single-link methods.
                        var doc = new FileDownloadModel()
                        {
                            URL = item.Url,
                            Size = -1,
                            FileName = item.Name
                        };
                        fileDownloads.Add(doc);
                    }
                    return fileDownloads;

                }

                return fileDownloads;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }


        /// <summary>
        /// Downloads the invoice.
        /// </summary>
        /// <returns>The invoice.</returns>
        /// <param name="orderId">Order identifier.</param>
        public async Task<FileDownloadModel> DownloadInvoice(int orderId)
        {
            try
            {
                // Requested with the Fuel type like the QR link, but the server's Size is kept on
                // the result.
                var invoiceLink = await ApiClient.InvoiceDownloadLinkAsync(orderId, (int)OrderTypeInternal.Fuel);

                if (invoiceLink.Url != null)
                {
                    var doc = new FileDownloadModel()
                    {
                        URL = invoiceLink.Url,
                        Size = invoiceLink.Size,
                        FileName = invoiceLink.FileName
                    };
                    return doc;

                }

                return null;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Gets the order documents.
        /// </summary>
        /// <returns>The order documents.</returns>
        /// <param name="orderId">Order identifier.</param>
        public async Task<List<DocumentModel>> GetOrderDocuments(int orderId)
        {
            try
            {
                // Passes null as the second argument and hands the raw result to PropertyMapper
                // for all mapping.
                var data = await ApiClient.GetDocumentsByOrderIDAsync(orderId, null);

                return PropertyMapper.MapDocumentationResponseToDocumentModel(data.Result);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Approves the pre issued order.
        /// </summary>
        /// <returns>The pre issued order.</returns>
        /// <param name="order">Order.</param>
        public async Task ApprovePreIssuedOrder(IssueOrderModel order)
        {
            try
            {
                DateTime.SpecifyKind(order.IssueDate, DateTimeKind.Local);
                // The single order id is wrapped in a one-element list, because the request takes
                // a list of ids. IssueDate and the rest of the model are not sent.
                ApprovePreIssuedOrdersRequest request = new ApprovePreIssuedOrdersRequest { OrderIds = new List<int> { order.OrderId } };

                await ApiClient.ApprovePreIssuedOrdersAsync(request);
            }
            catch (Exception exc)
            {
                // The handler is awaited and its return value discarded, and then the original
                // exception is rethrown, unlike the methods that throw what HandleServicesError
                // returns.
                await HandleServicesError(exc);
                throw (exc);
            }
        }

        /// <summary>
        /// Rejects the pre issued order.
        /// </summary>
        /// <returns>The pre issued order.</returns>
        /// <param name="orderId">Order identifier.</param>
        /// <param name="reason">Reason.</param>
        public async Task RejectPreIssuedOrder(int orderId, string reason)
        {
            try
            {
                var request = new RejectPreIssuedOrderRequest
                {
                    OrderId = orderId,
                    Reason = reason
                };

                await ApiClient.RejectPreIssuedOrderAsync(request);
            }
            catch (Exception exc)
            {
                // Same error handling as ApprovePreIssuedOrder: the handler runs, then the
                // original exception is rethrown.
                await HandleServicesError(exc);
                throw (exc);
            }
        }

        /// <summary>
        /// Issues the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="order">Order.</param>
        public async Task IssueOrder(IssueOrderModel order)
        {
            // Zero ids and zero or missing PINs all mean "not provided". Ids of 0 become null and
            // such PINs become an empty string, while a PIN of 1234 is sent as "1234".
            try
            {
                DateTime.SpecifyKind(order.IssueDate, DateTimeKind.Local);


                // ToUniversalTime treats a Local or Unspecified IssueDate as local time, so 10:00
                // in a UTC+2 zone is sent as 08:00 UTC. LitresIssued must be set, because .Value
                // throws on null. An unset Approval is sent as its type's default, and
                // IsTrailerRegistrationNumber is always false.
                IssueOrderRequest request = new IssueOrderRequest
                {
                    DepotComment = order.DepotComment,
                    IssueDate = order.IssueDate.ToUniversalTime(),
                    OpeningLiters = order.OpeningLiters,
                    ClosingLiters = order.ClosingLiters,
                    LitresIssued = order.LitresIssued.Value,
                    VoucherNumber = order.VoucherNumber,
                    IsTrailerRegistrationNumber = false,
                    OrderId = order.OrderId,
                    OdReading = order.OdReading,
                    AttendantId = order.AttendantId == 0 ? null : (int?)order.AttendantId,
                    AttendantPin =
                        (order.AttendantPin == null) || (order.AttendantPin == 0)
                            ? string.Empty
                            : order.AttendantPin.ToString(),
                    DriverId = order.DriverId == 0 ? null : (int?)order.DriverId,
                    DriverPin =
                        (order.DriverPin == null) || (order.DriverPin == 0)
                            ? string.Empty
                            : order.DriverPin.ToString(),
                    Approval = order.Approval.GetValueOrDefault()
                };

                await ApiClient.IssueOrderAsync(request);

            }
            catch (Exception exc)
            {
                // As in ApprovePreIssuedOrder, the original exception, not the handler's result,
                // reaches the caller.
                await HandleServicesError(exc);
                throw (exc);
            }
        }


        /// <summary>
        /// Gets the cancelation reasons.
        /// </summary>
        /// <returns>The cancelation reasons.</returns>
        public async Task<List<LookupResponse>> GetCancelationReasons()
        {
            try
            {
                // The reasons are fetched once and then reused from CachingService. Emptiness is
                // the only test, so a server answer with no reasons leaves the cache empty and
                // every later call asks again. The cached list must already exist, because Count
                // is read first.
                if (CachingService.ApiOrderCancelReasonsGetAsync.Count == 0)
                {
                    var response = await ApiClient.CancelReasonsAsync();
                    CachingService.ApiOrderCancelReasonsGetAsync = response.Result;
                }

                return CachingService.ApiOrderCancelReasonsGetAsync;
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Cancels the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="request">Request.</param>
        public async Task CancelOrder(CancelOrderRequest request)
        {
            try
            {
                // The caller's request is sent unchanged.
                await ApiClient.CancelOrderAsync(request);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Reinstates the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="orderId">Order identifier.</param>
        /// <param name="reason">Reason.</param>
        public async Task ReinstateOrder(int orderId, string reason)
        {
            try
            {
                var request = new ReinstateIssueRequest
                {
                    OrderId = orderId,
                    ReinstateReason = reason
                };

                await ApiClient.ReinstateIssueAsync(request);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Cancels the order request.
        /// </summary>
        /// <param name="request">Request.</param>
        public async Task CancelOrderRequest(CancelOrderRequest request)
        {
            try
            {
                // Makes the same API call as CancelOrder, with the request sent unchanged.
                await ApiClient.CancelOrderAsync(request);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Uploads the voucher.
        /// </summary>
        /// <returns>The voucher.</returns>
        /// <param name="orderId">Order identifier.</param>
        /// <param name="mode">Mode.</param>
        public async Task<MemoryStream> UploadVoucher(int orderId, MediaMode mode)
        {
            MediaFile photo = null;

            try
            {
                await CrossMedia.Current.Initialize();

                // This check runs for both modes, so on a device reporting no usable camera even a
                // gallery pick returns null without opening the picker.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    return null;

                // The name is built from the order id and the first eight characters of a new
                // uppercased GUID. For example, order 42 gives a name like
                // MOBILE_VOUCHER_42_3F2A9C1B.jpg. The camera stores the photo under this name, and
                // the uploaded document carries it in both modes.
                var fileName = "MOBILE_VOUCHER_" + orderId + "_" + Guid.NewGuid().ToString().ToUpper().Substring(0, 8) + ".jpg";

                if (mode == MediaMode.CAMERA_UPLOAD)
                {
                    // Analytics events surround only the camera call; gallery picks are not
                    // tracked.
                    TrackEventButtonClick("TAKE_PICTURE_PRE");

                    photo =
                        await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                        { Directory = "SYVELIA", Name = fileName });

                    TrackEventButtonClick("TAKE_PICTURE_POST");
                }
                else if (mode == MediaMode.GALLERY_UPLOAD)
                {
                    photo = await CrossMedia.Current.PickPhotoAsync();
                }

                // A cancelled capture or pick, or a mode other than the two handled, leaves photo
                // null, so the method returns null with nothing uploaded.
                if (photo == null) return null;

                // The folder is stored only once, from the first camera photo. It is worked out by
                // taking the file name out of the saved photo path.
                if (mode == MediaMode.CAMERA_UPLOAD && Preferences.Get("voucher_images_root", string.Empty) == string.Empty)
                {
                    // For example, a path ending in /SYVELIA/MOBILE_VOUCHER_42_3F2A9C1B.jpg stores
                    // everything up to and including /SYVELIA/. Gallery picks never set this
                    // value.
                    Preferences.Set("voucher_images_root", photo.Path.Replace(fileName, string.Empty));
                }
                byte[] binaries;

                using (var memoryStream = new MemoryStream())
                {
                    // The full-size bytes are buffered first because the resize service takes a
                    // byte array.
                    photo.GetStream().CopyTo(memoryStream);
                    binaries = memoryStream.ToArray();
                }

                // The IMediaService implementation found through DependencyService resizes the
                // bytes, with 1024 and 768 as the size arguments, and only the resized bytes are
                // uploaded.
                binaries = Xamarin.Forms.DependencyService.Get<IMediaService>().ResizeImage(binaries, 1024, 768);

                // CustomerID carries the order id, the payload is the base64 text of the resized
                // image, and the type is fixed to VOUCHER.
                DocumentModel document = new DocumentModel
                {
                    Base64 = Convert.ToBase64String(binaries),
                    CustomerID = orderId,
                    DocumentType = DocumentTypes.VOUCHER,
                    Name = fileName
                };

                // The upload finishes before the stream is built, so a failed upload skips the
                // return and goes to the catch.
                await UploadVoucher(document);

                // The returned stream is read again from the photo, so it holds the original image
                // rather than the resized one. Position is reset to 0 so the caller reads from the
                // start, and the caller owns the stream.
                MemoryStream memStream = new MemoryStream();
                photo.GetStream().CopyTo(memStream);
                memStream.Position = 0;

                return memStream;
            }
            catch (Exception exc)
            {
                // The error event is recorded for failures in either mode, before the handler's
                // exception is thrown.
                TrackEventButtonClick("TAKE_PICTURE_ERROR");
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Uploads the voucher.
        /// </summary>
        /// <returns>The voucher.</returns>
        /// <param name="document">Document.</param>
        public async Task UploadVoucher(DocumentModel document)
        {
            try
            {
                // Copies the document fields into the request and casts DocumentType to its
                // integer value. The camera path above never sets Description, so it is sent as
                // whatever the model holds by default.
                var request = new DocumentationAddRequest
                {
                    Base64 = document.Base64,
                    CustomerID = document.CustomerID,
                    Description = document.Description,
                    DocumentType = (int)document.DocumentType,
                    Name = document.Name,
                };

                await ApiClient.AddVoucherAsync(request);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Replaces the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="orderId">Order identifier.</param>
        /// <param name="orderType">Order type.</param>
        public async Task ReplaceOrder(int orderId, int orderType)
        {
            try
            {
                // The order type is sent as the raw int the caller supplied, with no conversion
                // through OrderTypeInternal.
                var request = new ReplaceOrderRequest
                {
                    OrderId = orderId,
                    OrderTypeId = orderType
                };

                await ApiClient.ReplaceOrderAsync(request);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Places the order.
        /// </summary>
        /// <returns>The order.</returns>
        /// <param name="order">Order.</param>
        public async Task PlaceOrder(PlaceOrderModel order)
        {
            try
            {

                // IsServiceOrder selects OrderType._2, otherwise _1. Quantity is cast to int,
                // which drops any fraction, so a Quanity of 2.9 would be sent as 2.
                OrderRequest request = new OrderRequest
                {
                    OrderType = order.IsServiceOrder ? OrderType._2 : OrderType._1,
                    DepotId = order.DepotId,
                    Litres = order.Litres,
                    Quantity = (int)order.Quanity,
                    OrderNumber = order.OrderNumber,
                    VehicleId = order.VehicleId,
                    DepotComment = order.Comment,
                    Fill = order.Fill,
                    Direction = order?.DirectionId,
                    ServiceId = order.ServiceId,
                    Driver = order.DriverId
                };

                // The single order is wrapped in a one-item list inside AddOrderRequest, tagged
                // with the id from ec.UserProfile, which must be set before this call.
                var orderRequests = new List<OrderRequest>();
                orderRequests.Add(request);
                var orderRequest = new AddOrderRequest
                {
                    UserId = ec.UserProfile.Id,
                    Orders = orderRequests
                };
                await ApiClient.PlaceOrderAsync(orderRequest);
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }

        /// <summary>
        /// Gets the service order types.
        /// </summary>
        /// <returns>The service order types.</returns>
        public async Task<List<ServiceModel>> GetServiceOrderTypes()
        {
            // There is no try/catch, so lookup failures reach the caller without passing through
            // HandleServicesError. The items sit under data.Result.Result.
            var data = await ApiClient.GetServicesLookupAsync();

            var results = new List<ServiceModel>();

            foreach (ServiceOrderLookupResponse item in data.Result.Result)
            {
                // UnitOfMeasure is wrapped into display text, so "kg" becomes "Unit of Measure
                // (kg)". Id and Value are copied as they are.
                var obj = new ServiceModel
                {
                    Id = item.Id,
                    UnitOfMeasure = "Unit of Measure (" + item.UnitOfMeasure + ")",
                    Value = item.Value
                };

                results.Add(obj);
            }

            return results;
        }
    }
}
