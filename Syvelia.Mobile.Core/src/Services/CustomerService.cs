/*
 * Fetches customer data from the API, maps it to display models and, for depot pricing, keeps the
 * result in the shared cache. Every public method follows the same shape: call ApiClient, map or
 * compute, then return. On any exception, the method passes it to HandleServicesError and throws
 * the exception that call returns. The account detail method turns raw ledger figures into derived
 * balances and formats them as strings, returning the currency prefix separately.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public class CustomerService : ServiceBase, ICustomerService
    {
        public CustomerService()
        {
        }

        public async Task<List<CustomerListModel>> GetCustomersForAdmin()
        {
            try
            {
                MobileCustomerListQueryResponse customerListApiResponse = await ApiClient.GetCustomersForAdmin2Async();
                return PropertyMapper.MapMobileCustomerResponseToCustomerListModel(customerListApiResponse.Result);
            }
            catch (Exception exception)
            {
                // Callers never see the original exception directly; they get whatever
                // HandleServicesError builds from it.
                throw await HandleServicesError(exception);
            }
        }
        public async Task<List<CustomerDepotPriceModel>> GetCustomerDepotPricing(int? customerId, bool loadFromServer = true)
        {
            try
            {
                // With the default loadFromServer of true, the server is always called; the cache
                // is read only when a caller passes false and the list is non-empty. The cache is
                // not keyed by customerId, so a false flag returns the list stored by the last
                // load, whatever customer it was for.
                if (CachingService.GetCustomerDepots2Async.Count == 0 || loadFromServer)
                {
                    MobileCustomerDepotListQueryResponse customerDepotPricingList = await ApiClient.GetCustomerDepots2Async(customerId);
                    var depotPricingResult = customerDepotPricingList.Result;

                    List<CustomerDepotPriceModel> customerDepotPriceModels = PropertyMapper.MapMobileCustomerDepotResponseToCustomerDepotPriceModel(depotPricingResult);
                    // Sorting by DepotName happens before caching, so both fresh and cached reads
                    // come back in that order.
                    customerDepotPriceModels = customerDepotPriceModels.OrderBy(t => t.DepotName).ToList();
                    CachingService.GetCustomerDepots2Async = customerDepotPriceModels;
                }
                return CachingService.GetCustomerDepots2Async;
            }
            catch (Exception exception)
            {
                throw await HandleServicesError(exception);
            }
        }
        /// <summary>
        /// Flips the sign, e.g. 2500 becomes -2500; used only for the displayed ledger balance.
        /// </summary>
        private double InverseAmount(double amount)
        {
            return amount * -1;
        }
        public async Task<CustomerAccountDetailModel> GetCustomerAccountDetail(int? customerId)
        {
            try
            {
                // A null customerId falls back to ec.UserProfile.Customer.Id.
                if (!customerId.HasValue)
                {
                    customerId = ec.UserProfile.Customer.Id;
                }

                CustomerEvoAccountDetailsQueryResponse accountDetailsResponse = await ApiClient.GetCustomerEvoAccountDetailsAsync(customerId);
                bool isForeignCustomer = accountDetailsResponse.Result.IsForeignCurrencyAccount;
                // The prefix ends with a space and goes out in Currency, apart from the formatted
                // numbers, which carry no symbol.
                string currencyCode = accountDetailsResponse.Result.IsForeignCurrencyAccount ? "$ " : "R ";

                double creditLimit = accountDetailsResponse.Result.CreditLimit;
                // The sign-flipped balance is only displayed; the calculations below use
                // rawLedgerBalance.
                double ledgerBalance = this.InverseAmount(accountDetailsResponse.Result.AccountBalance);
                double rawLedgerBalance = accountDetailsResponse.Result.AccountBalance;
                double approvedNotIssued = accountDetailsResponse.Result.ApprovedOrdersTotal;                
                double issuedNotInvoiced = accountDetailsResponse.Result.IssuedNotInvoiceTotal;
                double orderPendingCancel = accountDetailsResponse.Result.OrderPendingCancellation;
                double amountToReleaseOrders = accountDetailsResponse.Result.PendinOrdersTotal;
                // A null UnprocessedPayments counts as 0 rather than failing.
                double paidNotProcessed = accountDetailsResponse.Result.UnprocessedPayments.GetValueOrDefault();

                // Example: a credit limit of 10000, raw ledger 2000, issued-not-invoiced 500,
                // approved-not-issued 1000 and pending cancellation 0 give an overall balance of
                // 10000 - 3500 = 6500. With 300 of pending orders and 200 of unprocessed payments,
                // available credit is 6500 - 300 + 200 = 6400.
                double overallSYVELIABalance = creditLimit - (rawLedgerBalance + issuedNotInvoiced + approvedNotIssued + orderPendingCancel);
                double availableCredit = overallSYVELIABalance - amountToReleaseOrders + paidNotProcessed;

                // Foreign-currency accounts get three decimals with no group separator. Others get
                // two decimals with the current culture's group separator, e.g. 6400 shows as
                // 6,400.00 under an English culture.
                CustomerAccountDetailModel accountDetail = new CustomerAccountDetailModel
                {
                    CreditLimit = isForeignCustomer ? string.Format("{0:0.000}",creditLimit) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", creditLimit),
                    LedgerBalance = isForeignCustomer ? string.Format("{0:0.000}",ledgerBalance) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", ledgerBalance),
                    AmountToReleaseUnapprovedOrders = isForeignCustomer ? string.Format("{0:0.000}",amountToReleaseOrders) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", amountToReleaseOrders),
                    ApprovedNotIssued = isForeignCustomer ? string.Format("{0:0.000}",approvedNotIssued) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", approvedNotIssued),
                    AvailableCredit = isForeignCustomer ? string.Format("{0:0.000}",availableCredit) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", availableCredit),
                    IssuedNotInvoiced = isForeignCustomer ? string.Format("{0:0.000}",issuedNotInvoiced) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", issuedNotInvoiced),
                    OverallSYVELIABalance = isForeignCustomer ? string.Format("{0:0.000}",overallSYVELIABalance) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", overallSYVELIABalance),
                    PaidNotProcessed = isForeignCustomer ? string.Format("{0:0.000}",paidNotProcessed) : string.Format(CultureInfo.CurrentCulture, "{0:0,0.00}", paidNotProcessed),
                    Currency = currencyCode
                };
                return accountDetail;

            }
            catch (Exception exception)
            {
                throw await HandleServicesError(exception);
            }
        }
    }
}
