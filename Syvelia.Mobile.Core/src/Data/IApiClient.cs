using Syvelia.Mobile.Core.Models.Request;

namespace Syvelia.Mobile.Core.Data
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NSwag", "13.9.4.0 (NJsonSchema v10.3.1.0 (Newtonsoft.Json v12.0.0.0))")]
    public interface IApiClient
    {
        System.Threading.Tasks.Task<GetLatestAgreementQueryResponse> GetLatestAgreementAsync();

        System.Threading.Tasks.Task<GetLatestAgreementQueryResponse> GetLatestAgreementAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApplicationAgreementUserQueryResponse> GetLatestApplicationAgreementAsync(System.Guid? applicationId, string customerAccountNumber);

        System.Threading.Tasks.Task<ApplicationAgreementUserQueryResponse> GetLatestApplicationAgreementAsync(System.Guid? applicationId, string customerAccountNumber, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AgreementAcceptCommandResponse> AcceptAgreementAsync(AgreementAcceptRequest body);

        System.Threading.Tasks.Task<AgreementAcceptCommandResponse> AcceptAgreementAsync(AgreementAcceptRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CurrentMonthDepotLitersSummaryQueryResponse> GetCurrentMonthDepotLitersSummaryAsync();

        System.Threading.Tasks.Task<CurrentMonthDepotLitersSummaryQueryResponse> GetCurrentMonthDepotLitersSummaryAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CurrentMonthStockLitersSumQueryResponse> GetCurrentMonthStockLitersSummaryAsync();

        System.Threading.Tasks.Task<CurrentMonthStockLitersSumQueryResponse> GetCurrentMonthStockLitersSummaryAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDrawingsPerDepotPerOrderQueryResponse> GetCustomerDrawingsPerDepotPerOrderAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<CustomerDrawingsPerDepotPerOrderQueryResponse> GetCustomerDrawingsPerDepotPerOrderAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDrawingsPerDepotQueryResponse> GetCustomerDrawingsPerDepotAsync(CustomerDrawingsPerDepotRequest body);

        System.Threading.Tasks.Task<CustomerDrawingsPerDepotQueryResponse> GetCustomerDrawingsPerDepotAsync(CustomerDrawingsPerDepotRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotLitersIssuedMonth2MonthSumQueryResponse> GetDepotLitersIssuedMonth2MonthSumAsync();

        System.Threading.Tasks.Task<DepotLitersIssuedMonth2MonthSumQueryResponse> GetDepotLitersIssuedMonth2MonthSumAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotLitersIssuedQueryResponse> GetDepotLitersIssuedAsync(DepotLitersIssuedRequest body);

        System.Threading.Tasks.Task<DepotLitersIssuedQueryResponse> GetDepotLitersIssuedAsync(DepotLitersIssuedRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderStatusByIdQueryResponse> CheckOrderStatusAsync(int? orderId);

        System.Threading.Tasks.Task<OrderStatusByIdQueryResponse> CheckOrderStatusAsync(int? orderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerApiOrdersQueryResponse> GetOrdersAsync(System.Collections.Generic.IEnumerable<int> orderIds);

        System.Threading.Tasks.Task<CustomerApiOrdersQueryResponse> GetOrdersAsync(System.Collections.Generic.IEnumerable<int> orderIds, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrdersWithDateRangeQueryResponse> GetOrdersWithDateRangeAsync(OrdersWithDateRangeRequest body);

        System.Threading.Tasks.Task<OrdersWithDateRangeQueryResponse> GetOrdersWithDateRangeAsync(OrdersWithDateRangeRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDepotListCommandResponse> GetDepotsAsync();

        System.Threading.Tasks.Task<CustomerDepotListCommandResponse> GetDepotsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApiDepotByCodeQueryResponse> GetDepotAsync(string depotCode);

        System.Threading.Tasks.Task<ApiDepotByCodeQueryResponse> GetDepotAsync(string depotCode, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleListQueryResponse> GetVehiclesAsync();

        System.Threading.Tasks.Task<VehicleListQueryResponse> GetVehiclesAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApiVehicleByIdQueryResponse> GetVehicleAsync(int? vehicleId, string vrn);

        System.Threading.Tasks.Task<ApiVehicleByIdQueryResponse> GetVehicleAsync(int? vehicleId, string vrn, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApiAccountInfoQueryResponse> AccountInfoAsync();

        System.Threading.Tasks.Task<ApiAccountInfoQueryResponse> AccountInfoAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleAddBulkCommandResponse> AddVehicleAsync(AddBulkVehicleRequest body);

        System.Threading.Tasks.Task<VehicleAddBulkCommandResponse> AddVehicleAsync(AddBulkVehicleRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderAddCommandResponse> PlaceOrderAsync(AddOrderRequest body);

        System.Threading.Tasks.Task<OrderAddCommandResponse> PlaceOrderAsync(AddOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleEditCommandResponse> UpdateVehicleAsync(EditVehicleRequest body);

        System.Threading.Tasks.Task<VehicleEditCommandResponse> UpdateVehicleAsync(EditVehicleRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdmytNotifyCommandResponse> AdmytNotifyAsync(AdmytNotifyRequest body);

        System.Threading.Tasks.Task<AdmytNotifyCommandResponse> AdmytNotifyAsync(AdmytNotifyRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AuthResponse> TokenAsync(LoginRequest body);

        System.Threading.Tasks.Task<AuthResponse> TokenAsync(LoginRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerListQueryResponse> GetCustomersForAdminAsync(bool? includeOnHold);

        System.Threading.Tasks.Task<CustomerListQueryResponse> GetCustomersForAdminAsync(bool? includeOnHold, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerListQueryPaginationResponse> GetCustomersForAdminWithPaginationAsync(CustomerListRequest body);

        System.Threading.Tasks.Task<CustomerListQueryPaginationResponse> GetCustomersForAdminWithPaginationAsync(CustomerListRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerListSyncPaginationResponse> GetCustomersForAdminSyncPaginationAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<CustomerListSyncPaginationResponse> GetCustomersForAdminSyncPaginationAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerAddCommandResponse> AddCustomerAsync(CustomerAddRequest body);

        System.Threading.Tasks.Task<CustomerAddCommandResponse> AddCustomerAsync(CustomerAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerEditCommandResponse> EditCustomerAsync(CustomerEditRequest body);

        System.Threading.Tasks.Task<CustomerEditCommandResponse> EditCustomerAsync(CustomerEditRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerEditOrderValidityPeriodResponse> EditCustomerOrderValidityAsync(CustomerOrderValidityPeriodRequest body);

        System.Threading.Tasks.Task<CustomerEditOrderValidityPeriodResponse> EditCustomerOrderValidityAsync(CustomerOrderValidityPeriodRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerEditCommandResponse> AddCustomerDepotAsync(CustomerEditRequest body);

        System.Threading.Tasks.Task<CustomerEditCommandResponse> AddCustomerDepotAsync(CustomerEditRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDepotEditCommandResponse> EditCustomerDepotsAsync(CustomerDepotEditRequest body);

        System.Threading.Tasks.Task<CustomerDepotEditCommandResponse> EditCustomerDepotsAsync(CustomerDepotEditRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDepotListQueryResponse> GetCustomerDepotsAsync(int? customerId);

        System.Threading.Tasks.Task<CustomerDepotListQueryResponse> GetCustomerDepotsAsync(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDepotListQueryResponse> GetDepotCustomersAsync(int? depotId);

        System.Threading.Tasks.Task<CustomerDepotListQueryResponse> GetDepotCustomersAsync(int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerListEvoQueryResponse> GetCustomersTestAsync();

        System.Threading.Tasks.Task<CustomerListEvoQueryResponse> GetCustomersTestAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerLedgerResponse> GetCustomerLedgerAsync(System.DateTime? startDate, System.DateTime? endDate);

        System.Threading.Tasks.Task<CustomerLedgerResponse> GetCustomerLedgerAsync(System.DateTime? startDate, System.DateTime? endDate, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerLedgerResponse> GetAdminCustomerLedgerAsync(System.DateTime? startDate, System.DateTime? endDate, int? customerId);

        System.Threading.Tasks.Task<CustomerLedgerResponse> GetAdminCustomerLedgerAsync(System.DateTime? startDate, System.DateTime? endDate, int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CreditNoteReportQueryResponse> GetBlobFilesAsync();

        System.Threading.Tasks.Task<CreditNoteReportQueryResponse> GetBlobFilesAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerEvoAccountDetailsQueryResponse> GetCustomerEvoAccountDetailsAsync(int? customerId);

        System.Threading.Tasks.Task<CustomerEvoAccountDetailsQueryResponse> GetCustomerEvoAccountDetailsAsync(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomersAgingNotificationCommandResponse> GetCustomersAgingAsync(CustomersAgingPdfRequest body);

        System.Threading.Tasks.Task<CustomersAgingNotificationCommandResponse> GetCustomersAgingAsync(CustomersAgingPdfRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomersAgingSendNotificationCommandResponse> SendCustomersAgingAsync(CustomersAgingSendRequest body);

        System.Threading.Tasks.Task<CustomersAgingSendNotificationCommandResponse> SendCustomersAgingAsync(CustomersAgingSendRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomersAgingSendNotificationCommandResponse> SendCustomersOnHoldAgingAsync(CustomersAgingSendRequest body);

        System.Threading.Tasks.Task<CustomersAgingSendNotificationCommandResponse> SendCustomersOnHoldAgingAsync(CustomersAgingSendRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerListExportResponse> GetCustomerExportAsync();

        System.Threading.Tasks.Task<CustomerListExportResponse> GetCustomerExportAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerFillAmountQueryResponse> GetCustomerFillAmountAsync();

        System.Threading.Tasks.Task<CustomerFillAmountQueryResponse> GetCustomerFillAmountAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerRegistrationCommandResponse> RegisterCustomerAsync(CustomerRegistrationRequest body);

        System.Threading.Tasks.Task<CustomerRegistrationCommandResponse> RegisterCustomerAsync(CustomerRegistrationRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApplicationsListQueryResponse> ApplicationsAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<ApplicationsListQueryResponse> ApplicationsAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApplicationDeleteCommandResponse> DeleteApplicationAsync(ApplicationDeleteRequest body);

        System.Threading.Tasks.Task<ApplicationDeleteCommandResponse> DeleteApplicationAsync(ApplicationDeleteRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApplicationForUserQueryResponse> GetApplicationForUserAsync(System.Guid? applicationId);

        System.Threading.Tasks.Task<ApplicationForUserQueryResponse> GetApplicationForUserAsync(System.Guid? applicationId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SendEmailToApplicantCommandResponse> SendApplicationEmailAsync(SendEmailToApplicantRequest body);

        System.Threading.Tasks.Task<SendEmailToApplicantCommandResponse> SendApplicationEmailAsync(SendEmailToApplicantRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApplictonDocumentQueryResponse> ApplictonDocumentDownloadLinkAsync(string applicationId);

        System.Threading.Tasks.Task<ApplictonDocumentQueryResponse> ApplictonDocumentDownloadLinkAsync(string applicationId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApproveCustomerApplicationCommandResponse> ApproveCustomerApplicationAsync(CustomerApplicationApproveReviewRequest body);

        System.Threading.Tasks.Task<ApproveCustomerApplicationCommandResponse> ApproveCustomerApplicationAsync(CustomerApplicationApproveReviewRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ReviewCustomerApplicationCommandResponse> ReviewCustomerApplicationAsync(CustomerApplicationApproveReviewRequest body);

        System.Threading.Tasks.Task<ReviewCustomerApplicationCommandResponse> ReviewCustomerApplicationAsync(CustomerApplicationApproveReviewRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UploadCustomerApplicationFormCommandResponse> UploadCustomerApplicationFormAsync(UploadCustomerApplicationFormRequest body);

        System.Threading.Tasks.Task<UploadCustomerApplicationFormCommandResponse> UploadCustomerApplicationFormAsync(UploadCustomerApplicationFormRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DownloadCustomerApplicationFormQueryResponse> DownloadCustomerApplicationFormAsync(DownloadCustomerApplicationFormRequest body);

        System.Threading.Tasks.Task<DownloadCustomerApplicationFormQueryResponse> DownloadCustomerApplicationFormAsync(DownloadCustomerApplicationFormRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<NewCustomerUserRegistrationCommandResponse> CustomerApplicationUserRegAsync(NewCustomerUserRegistrationRequest body);

        System.Threading.Tasks.Task<NewCustomerUserRegistrationCommandResponse> CustomerApplicationUserRegAsync(NewCustomerUserRegistrationRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerNotesAddCommandResponse> AddCustomerNotesAsync(CustomerNotesAddRequest body);

        System.Threading.Tasks.Task<CustomerNotesAddCommandResponse> AddCustomerNotesAsync(CustomerNotesAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerNotesQueryResponse> GetCustomerNotesAsync(int? customerId);

        System.Threading.Tasks.Task<CustomerNotesQueryResponse> GetCustomerNotesAsync(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetCustomerPricingTierQueryResponse> GetCustomerPricingTierAsync(int? depotId);

        System.Threading.Tasks.Task<GetCustomerPricingTierQueryResponse> GetCustomerPricingTierAsync(int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PutCustomerPricingTierCommandResponse> PutCustomerPricingTierAsync(PutCustomerPricingTierRequest body);

        System.Threading.Tasks.Task<PutCustomerPricingTierCommandResponse> PutCustomerPricingTierAsync(PutCustomerPricingTierRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDashboardQueryResponse> GetDashboardForCustomerAsync();

        System.Threading.Tasks.Task<CustomerDashboardQueryResponse> GetDashboardForCustomerAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotDashboardQueryResponse> GetDashboardForDepotAsync();

        System.Threading.Tasks.Task<DepotDashboardQueryResponse> GetDashboardForDepotAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminDashboardQueryResponse> GetDashboardForAdminAsync();

        System.Threading.Tasks.Task<AdminDashboardQueryResponse> GetDashboardForAdminAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PublicDepotListQueryResponse> GetPublicDepotsAsync();

        System.Threading.Tasks.Task<PublicDepotListQueryResponse> GetPublicDepotsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotListQueryResponse> GetDepotsForAdminAsync();

        System.Threading.Tasks.Task<DepotListQueryResponse> GetDepotsForAdminAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerDepotListCommandResponse> GetDepotsForCustomerAsync(int? customerId);

        System.Threading.Tasks.Task<CustomerDepotListCommandResponse> GetDepotsForCustomerAsync(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotUserListCommandResponse> GetUsersByDepotIdAsync(int? depotId);

        System.Threading.Tasks.Task<DepotUserListCommandResponse> GetUsersByDepotIdAsync(int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotAddCommandResponse> AddDepotAsync(AddDepotRequest body);

        System.Threading.Tasks.Task<DepotAddCommandResponse> AddDepotAsync(AddDepotRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotEditCommandResponse> EditDepotAsync(EditDepotRequest body);

        System.Threading.Tasks.Task<DepotEditCommandResponse> EditDepotAsync(EditDepotRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotCustomerEditCommandResponse> EditDepotCustomerAsync(DepotCustomerEditRequest body);

        System.Threading.Tasks.Task<DepotCustomerEditCommandResponse> EditDepotCustomerAsync(DepotCustomerEditRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ServiceLocationQueryResponse> GetServiceLocationsAsync();

        System.Threading.Tasks.Task<ServiceLocationQueryResponse> GetServiceLocationsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ConnectionWarmupQueryResponse> WarmupAsync();

        System.Threading.Tasks.Task<ConnectionWarmupQueryResponse> WarmupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentListQueryResponse> GetDocumentsAsync();

        System.Threading.Tasks.Task<DocumentListQueryResponse> GetDocumentsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentListQueryResponse> GetDocumentsByUserIDAsync(int? userId);

        System.Threading.Tasks.Task<DocumentListQueryResponse> GetDocumentsByUserIDAsync(int? userId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentListByOrderQueryResponse> GetDocumentsByOrderIDAsync(int? orderId, bool? urlOnly);

        System.Threading.Tasks.Task<DocumentListByOrderQueryResponse> GetDocumentsByOrderIDAsync(int? orderId, bool? urlOnly, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentAddCommandResponse> AddDocumentAsync(DocumentationAddRequest body);

        System.Threading.Tasks.Task<DocumentAddCommandResponse> AddDocumentAsync(DocumentationAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentVoucherAddCommandResponse> AddVoucherAsync(DocumentationAddRequest body);

        System.Threading.Tasks.Task<DocumentVoucherAddCommandResponse> AddVoucherAsync(DocumentationAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<LicenseDocumentAddCommandResponse> AddDriversLicenseAsync(LicenseDocumentAddRequest body);

        System.Threading.Tasks.Task<LicenseDocumentAddCommandResponse> AddDriversLicenseAsync(LicenseDocumentAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<LicenseDocumentQueryResponse> DownloadLicenseAsync(LicenseDocumentRequest body);

        System.Threading.Tasks.Task<LicenseDocumentQueryResponse> DownloadLicenseAsync(LicenseDocumentRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentQueryResponse> DownloadDocumentAsync(DocumentRequest body);

        System.Threading.Tasks.Task<DocumentQueryResponse> DownloadDocumentAsync(DocumentRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerStatusQueryResponse> GetDocumentTypeAsync(LookupRequest body);

        System.Threading.Tasks.Task<CustomerStatusQueryResponse> GetDocumentTypeAsync(LookupRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentEditCommandResponse> EditDocumentAsync(DocumentationRequest body);

        System.Threading.Tasks.Task<DocumentEditCommandResponse> EditDocumentAsync(DocumentationRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DocumentDeleteCommandResponse> DeleteDocumentAsync(int? docNo);

        System.Threading.Tasks.Task<DocumentDeleteCommandResponse> DeleteDocumentAsync(int? docNo, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserTypesQueryResponse> GetUserTypesAsync();

        System.Threading.Tasks.Task<UserTypesQueryResponse> GetUserTypesAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserTypeForUserQueryResponse> GetUserTypeForUserAsync();

        System.Threading.Tasks.Task<UserTypeForUserQueryResponse> GetUserTypeForUserAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerStatusQueryResponse> GetUserStatusAsync(LookupRequest body);

        System.Threading.Tasks.Task<CustomerStatusQueryResponse> GetUserStatusAsync(LookupRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerLookupQueryResponse> GetCustomerLookupAsync();

        System.Threading.Tasks.Task<CustomerLookupQueryResponse> GetCustomerLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotLookupQueryResponse> GetDepotLookupAsync();

        System.Threading.Tasks.Task<DepotLookupQueryResponse> GetDepotLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DropFuelTimeSlotsQueryResponse> GetDropFuelTimeSlotsAsync();

        System.Threading.Tasks.Task<DropFuelTimeSlotsQueryResponse> GetDropFuelTimeSlotsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserLookupQueryResponse> GetUserLookupAsync();

        System.Threading.Tasks.Task<UserLookupQueryResponse> GetUserLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotLookupQueryResponse> GetCountryLookupAsync();

        System.Threading.Tasks.Task<DepotLookupQueryResponse> GetCountryLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleLookupQueryResponse> GetVehicleLookupAsync();

        System.Threading.Tasks.Task<VehicleLookupQueryResponse> GetVehicleLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerResellerQueryResponse> GetResellerLookupAsync();

        System.Threading.Tasks.Task<CustomerResellerQueryResponse> GetResellerLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ServiceLookupQueryResponse> GetServicesLookupAsync();

        System.Threading.Tasks.Task<ServiceLookupQueryResponse> GetServicesLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotServiceLookupQueryResponse> GetDepotServicesLookupAsync(int? serviceId);

        System.Threading.Tasks.Task<DepotServiceLookupQueryResponse> GetDepotServicesLookupAsync(int? serviceId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CountryListQueryResponse> CountriesAsync();

        System.Threading.Tasks.Task<CountryListQueryResponse> CountriesAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<MobileCustomerDepotListQueryResponse> GetCustomerDepots2Async(int? customerId);

        System.Threading.Tasks.Task<MobileCustomerDepotListQueryResponse> GetCustomerDepots2Async(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<MobileCustomerListQueryResponse> GetCustomersForAdmin2Async();

        System.Threading.Tasks.Task<MobileCustomerListQueryResponse> GetCustomersForAdmin2Async(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<MobileCustomerDashboardQueryResponse> GetDashboardForCustomer2Async(int? customerId);

        System.Threading.Tasks.Task<MobileCustomerDashboardQueryResponse> GetDashboardForCustomer2Async(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<RegisterPushNotificationCommandResponse> PostPushNotificationMobileRegistrationAsync(PushNotificationMobileRegistration body);

        System.Threading.Tasks.Task<RegisterPushNotificationCommandResponse> PostPushNotificationMobileRegistrationAsync(PushNotificationMobileRegistration body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SendBulkNotificationCommandResponse> SendBulkNotificationAsync(SendBulkNotificationRequest body);

        System.Threading.Tasks.Task<SendBulkNotificationCommandResponse> SendBulkNotificationAsync(SendBulkNotificationRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetEmailHistoryCommandResponse> GetEmailHistoryAsync(EmailHistoryRequest body);

        System.Threading.Tasks.Task<GetEmailHistoryCommandResponse> GetEmailHistoryAsync(EmailHistoryRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetSMSHistoryCommandResponse> GetSMSHistoryAsync(SMSHistoryRequest body);

        System.Threading.Tasks.Task<GetSMSHistoryCommandResponse> GetSMSHistoryAsync(SMSHistoryRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetPushNotificationCommandResponse> PollPushNotificationsAsync(PushNotificationByIDRequest body);

        System.Threading.Tasks.Task<GetPushNotificationCommandResponse> PollPushNotificationsAsync(PushNotificationByIDRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ReadSystemNotificationCommandResponse> ReadSystemNotificationsAsync();

        System.Threading.Tasks.Task<ReadSystemNotificationCommandResponse> ReadSystemNotificationsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<NotificationConfigListQueryResponse> GetNotificationConfigsAsync();

        System.Threading.Tasks.Task<NotificationConfigListQueryResponse> GetNotificationConfigsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<NotificationConfigQueryResponse> GetNotificationConfigAsync(System.Guid? notificationConfigId);

        System.Threading.Tasks.Task<NotificationConfigQueryResponse> GetNotificationConfigAsync(System.Guid? notificationConfigId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<NotificationConfigSaveCommandResponse> SaveNotificationConfigAsync(NotificationConfigSaveRequest body);

        System.Threading.Tasks.Task<NotificationConfigSaveCommandResponse> SaveNotificationConfigAsync(NotificationConfigSaveRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderByIdQueryResponse> GetOrderByIdAsync(string orderId, int? orderType, int? statusId);

        System.Threading.Tasks.Task<OrderByIdQueryResponse> GetOrderByIdAsync(string orderId, int? orderType, int? statusId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderByQrCodeQueryResponse> GetOrderByQrCodeAsync(string qrCodeId);

        System.Threading.Tasks.Task<OrderByQrCodeQueryResponse> GetOrderByQrCodeAsync(string qrCodeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderListQueryResponse> GetOrders2Async(int? orderType);

        System.Threading.Tasks.Task<OrderListQueryResponse> GetOrders2Async(int? orderType, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderListQueryResponse> GetOrdersWithPagingAsync(OrderListRequestSlow body);

        System.Threading.Tasks.Task<OrderListQueryResponse> GetOrdersWithPagingAsync(OrderListRequestSlow body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderListExportQueryResponse> GetExportOrdersWithPagingAsync(OrderListRequestSlow body);

        System.Threading.Tasks.Task<OrderListExportQueryResponse> GetExportOrdersWithPagingAsync(OrderListRequestSlow body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerOrderListQueryResponse> GetCustomerOrdersAsync(OrderListRequestSlow body);

        System.Threading.Tasks.Task<CustomerOrderListQueryResponse> GetCustomerOrdersAsync(OrderListRequestSlow body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotOrderListQueryResponse> GetDepotOrdersAsync();

        System.Threading.Tasks.Task<DepotOrderListQueryResponse> GetDepotOrdersAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<BackOfficeOrderListQueryResponse> GetBackOfficeOrdersAsync();

        System.Threading.Tasks.Task<BackOfficeOrderListQueryResponse> GetBackOfficeOrdersAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerOrderSearchQueryResponse> SearchCustomerOrdersAsync(string searchText);

        System.Threading.Tasks.Task<CustomerOrderSearchQueryResponse> SearchCustomerOrdersAsync(string searchText, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotOrderSearchQueryResponse> SearchDepotOrdersAsync(OrderSearchRequest body);

        System.Threading.Tasks.Task<DepotOrderSearchQueryResponse> SearchDepotOrdersAsync(OrderSearchRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<BackOfficeOrderSearchQueryResponse> SearchBackOfficeOrdersAsync(string searchText);

        System.Threading.Tasks.Task<BackOfficeOrderSearchQueryResponse> SearchBackOfficeOrdersAsync(string searchText, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetOrderQueryResponse> GetOrderAsync(int? orderId);

        System.Threading.Tasks.Task<GetOrderQueryResponse> GetOrderAsync(int? orderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderCountQueryResponse> GetOrderCountAsync(int? customerId);

        System.Threading.Tasks.Task<OrderCountQueryResponse> GetOrderCountAsync(int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderListQueryResponse> GetArchiveOrdersAsync(bool? archive, int? customerId, int? depotId, int? statusId, System.DateTime? minDateTime, System.DateTime? maxDateTime);

        System.Threading.Tasks.Task<OrderListQueryResponse> GetArchiveOrdersAsync(bool? archive, int? customerId, int? depotId, int? statusId, System.DateTime? minDateTime, System.DateTime? maxDateTime, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderArchiveLookupQueryResponse> GetArchiveLookupAsync();

        System.Threading.Tasks.Task<OrderArchiveLookupQueryResponse> GetArchiveLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PendingOrderListQueryResponse> GetPendingOrdersAsync();

        System.Threading.Tasks.Task<PendingOrderListQueryResponse> GetPendingOrdersAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CashOrdersQueryResponse> GetCashParkingOrdersAsync();

        System.Threading.Tasks.Task<CashOrdersQueryResponse> GetCashParkingOrdersAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CashOrderQueryResponse> GetCashParkingOrderAsync(string regNumber, int? notificationId, bool? removeGracePeriod);

        System.Threading.Tasks.Task<CashOrderQueryResponse> GetCashParkingOrderAsync(string regNumber, int? notificationId, bool? removeGracePeriod, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CashPayCommandResponse> CashPayParkingOrderAsync(CashPayRequest body);

        System.Threading.Tasks.Task<CashPayCommandResponse> CashPayParkingOrderAsync(CashPayRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<RemoveParkingEntryEventCommandRequest> RemoveParkingEntryEventAsync(RemoveParkingEntryEventRequest body);

        System.Threading.Tasks.Task<RemoveParkingEntryEventCommandRequest> RemoveParkingEntryEventAsync(RemoveParkingEntryEventRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AddManualParkingEntryCommandResponse> AddManualParkingOrderAsync(AddManualParkingEntryRequest body);

        System.Threading.Tasks.Task<AddManualParkingEntryCommandResponse> AddManualParkingOrderAsync(AddManualParkingEntryRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<IssueOrderListQueryResponse> GetOrdersToIssueAsync();

        System.Threading.Tasks.Task<IssueOrderListQueryResponse> GetOrdersToIssueAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UnExpireOrderCommandResponse> UnExpireOrderAsync(UnExpireOrderRequest body);

        System.Threading.Tasks.Task<UnExpireOrderCommandResponse> UnExpireOrderAsync(UnExpireOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ExpireOrderCommandResponse> ExpireOrderAsync(ExpireOrderRequest body);

        System.Threading.Tasks.Task<ExpireOrderCommandResponse> ExpireOrderAsync(ExpireOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CancelOrderCommandResponse> CancelOrderAsync(CancelOrderRequest body);

        System.Threading.Tasks.Task<CancelOrderCommandResponse> CancelOrderAsync(CancelOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CancelOrderRequestCommandResponse> CancelOrderRequestAsync(CancelOrderRequest body);

        System.Threading.Tasks.Task<CancelOrderRequestCommandResponse> CancelOrderRequestAsync(CancelOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ReplaceOrderCommandResponse> ReplaceOrderAsync(ReplaceOrderRequest body);

        System.Threading.Tasks.Task<ReplaceOrderCommandResponse> ReplaceOrderAsync(ReplaceOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CancelReasonsQueryResponse> CancelReasonsAsync();

        System.Threading.Tasks.Task<CancelReasonsQueryResponse> CancelReasonsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PendingOrderCancelationListResponse> OrderCalcelationRequestsAsync();

        System.Threading.Tasks.Task<PendingOrderCancelationListResponse> OrderCalcelationRequestsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderAddCommandResponse> AddOrderAsync(AddOrderRequest body);

        System.Threading.Tasks.Task<OrderAddCommandResponse> AddOrderAsync(AddOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApprovePreIssuedOrdersResponse> ApprovePreIssuedOrdersAsync(ApprovePreIssuedOrdersRequest body);

        System.Threading.Tasks.Task<ApprovePreIssuedOrdersResponse> ApprovePreIssuedOrdersAsync(ApprovePreIssuedOrdersRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<RejectPreIssuedOrderResponse> RejectPreIssuedOrderAsync(RejectPreIssuedOrderRequest body);

        System.Threading.Tasks.Task<RejectPreIssuedOrderResponse> RejectPreIssuedOrderAsync(RejectPreIssuedOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<EditOrderCommandResponse> EditOrderAsync(EditOrderRequest body);

        System.Threading.Tasks.Task<EditOrderCommandResponse> EditOrderAsync(EditOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<RateOrderCommandResponse> RateOrderAsync(RateOrderRequest body);

        System.Threading.Tasks.Task<RateOrderCommandResponse> RateOrderAsync(RateOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ApproveOrderCommandResponse> ApproveOrderAsync(ApproveOrderRequest body);

        System.Threading.Tasks.Task<ApproveOrderCommandResponse> ApproveOrderAsync(ApproveOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<IssueOrderCommandResponse> IssueOrderAsync(IssueOrderRequest body);

        System.Threading.Tasks.Task<IssueOrderCommandResponse> IssueOrderAsync(IssueOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<RejectOrderCommandResponse> RejectOrderAsync(RejectOrderRequest body);

        System.Threading.Tasks.Task<RejectOrderCommandResponse> RejectOrderAsync(RejectOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CreditNoteEvoCommandResponse> ProcessCreditNoteAsync(CreditNoteRequest body);

        System.Threading.Tasks.Task<CreditNoteEvoCommandResponse> ProcessCreditNoteAsync(CreditNoteRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SingleSalesOrderEvoCommandResponse> ProcessSalesOrderAsync(SalesOrderRequest body);

        System.Threading.Tasks.Task<SingleSalesOrderEvoCommandResponse> ProcessSalesOrderAsync(SalesOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<InvoiceQueryResponse> InvoiceDownloadLinkAsync(int? orderId, int? orderType);

        System.Threading.Tasks.Task<InvoiceQueryResponse> InvoiceDownloadLinkAsync(int? orderId, int? orderType, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderInvoiceSendCommandResponse> DownloadBulkInvoiceAsync(OrderInvoiceSendRequest body);

        System.Threading.Tasks.Task<OrderInvoiceSendCommandResponse> DownloadBulkInvoiceAsync(OrderInvoiceSendRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrderInvoiceSendCommandResponse> DownloadFilteredInvoicesAsync(OrderListRequestSlow body);

        System.Threading.Tasks.Task<OrderInvoiceSendCommandResponse> DownloadFilteredInvoicesAsync(OrderListRequestSlow body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<InvoiceQueryResponse> DownloadOrderQrCodeLinkAsync(System.Guid? qrCodeId, int? orderType);

        System.Threading.Tasks.Task<InvoiceQueryResponse> DownloadOrderQrCodeLinkAsync(System.Guid? qrCodeId, int? orderType, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<InvoiceQueryResponse> DownloadOrderVoucherLinkAsync(int? orderId, int? voucherId);

        System.Threading.Tasks.Task<InvoiceQueryResponse> DownloadOrderVoucherLinkAsync(int? orderId, int? voucherId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CreditNoteFileQueryResponse> CreditNoteDownloadLinkAsync(int? orderId, int? orderType);

        System.Threading.Tasks.Task<CreditNoteFileQueryResponse> CreditNoteDownloadLinkAsync(int? orderId, int? orderType, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<InvoiceQueryResponse> SecondInvoiceDownloadLinkAsync(int? orderId, int? orderType);

        System.Threading.Tasks.Task<InvoiceQueryResponse> SecondInvoiceDownloadLinkAsync(int? orderId, int? orderType, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<MigrateOrderVouchersCommandResponse> MigrateVouchersAsync();

        System.Threading.Tasks.Task<MigrateOrderVouchersCommandResponse> MigrateVouchersAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ReinstateIssueCommandResponse> ReinstateIssueAsync(ReinstateIssueRequest body);

        System.Threading.Tasks.Task<ReinstateIssueCommandResponse> ReinstateIssueAsync(ReinstateIssueRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UpdateDropMyFuelOrderCommandResponse> UpdateDropMyFuelOrderAsync(UpdateDropMyFuelOrderRequest body);

        System.Threading.Tasks.Task<UpdateDropMyFuelOrderCommandResponse> UpdateDropMyFuelOrderAsync(UpdateDropMyFuelOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AllocatePaymentToCustomerCommandResponse> AllocatePaymentAsync(AllocatePaymentToCustomerRequest body);

        System.Threading.Tasks.Task<AllocatePaymentToCustomerCommandResponse> AllocatePaymentAsync(AllocatePaymentToCustomerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UnAllocatedPaymentsQueryResponse> UnAllocatedPaymentsAsync();

        System.Threading.Tasks.Task<UnAllocatedPaymentsQueryResponse> UnAllocatedPaymentsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AllocatedPaymentsQueryResponse> AllocatedPaymentsAsync();

        System.Threading.Tasks.Task<AllocatedPaymentsQueryResponse> AllocatedPaymentsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ProcessPaymentCommandResponse> ProcessPaymentAsync(ProcessPaymentRequest body);

        System.Threading.Tasks.Task<ProcessPaymentCommandResponse> ProcessPaymentAsync(ProcessPaymentRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DeletePaymentsCommandResponse> DeletePaymentsAsync(DeletePaymentsRequest body);

        System.Threading.Tasks.Task<DeletePaymentsCommandResponse> DeletePaymentsAsync(DeletePaymentsRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PriceListQueryResponse> GetAllPricePeriodsAsync();

        System.Threading.Tasks.Task<PriceListQueryResponse> GetAllPricePeriodsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ActivePriceListQueryResponse> GetActivePricePeriodsAsync();

        System.Threading.Tasks.Task<ActivePriceListQueryResponse> GetActivePricePeriodsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PriceTierQueryResponse> GetPriceTiersAsync(int? pricePeriodId);

        System.Threading.Tasks.Task<PriceTierQueryResponse> GetPriceTiersAsync(int? pricePeriodId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotPriceTiersQueryResponse> GetDepotPriceTiersAsync(int? pricePeriodId);

        System.Threading.Tasks.Task<DepotPriceTiersQueryResponse> GetDepotPriceTiersAsync(int? pricePeriodId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotPricePeriodPriceTierQueryResponse> GetDepotPricePeriodPriceTiersAsync(int? pricePeriodId);

        System.Threading.Tasks.Task<DepotPricePeriodPriceTierQueryResponse> GetDepotPricePeriodPriceTiersAsync(int? pricePeriodId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotPricePeriodPriceTierByIdQueryResponse> GetDepotPricePeriodPriceTiersByIdAsync(int? pricePeriodId, int? depotId);

        System.Threading.Tasks.Task<DepotPricePeriodPriceTierByIdQueryResponse> GetDepotPricePeriodPriceTiersByIdAsync(int? pricePeriodId, int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerPricePeriodQueryRequest> GetCustomerPricePeriodsAsync(PricePeriodDateRequest body);

        System.Threading.Tasks.Task<CustomerPricePeriodQueryRequest> GetCustomerPricePeriodsAsync(PricePeriodDateRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerPricePeriodQueryRequest> GetCustomerPricePeriodPriceListAsync(CustomerPriceListRequest body);

        System.Threading.Tasks.Task<CustomerPricePeriodQueryRequest> GetCustomerPricePeriodPriceListAsync(CustomerPriceListRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ExportCustomerPriceListQueryResponse> ExportCustomerPriceListAsync(CustomerPriceListRequest body);

        System.Threading.Tasks.Task<ExportCustomerPriceListQueryResponse> ExportCustomerPriceListAsync(CustomerPriceListRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PricePeriodAddCommandResponse> AddPricePeriodAsync(AddPricePeriodRequest body);

        System.Threading.Tasks.Task<PricePeriodAddCommandResponse> AddPricePeriodAsync(AddPricePeriodRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ImportCurrencyRatesCommandResponse> ImportCurrencyExchangeRatesAsync(ImportCurrencyRatesRequest body);

        System.Threading.Tasks.Task<ImportCurrencyRatesCommandResponse> ImportCurrencyExchangeRatesAsync(ImportCurrencyRatesRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UnitOfMeasureQueryResponse> GetUnitOfMeasuresAsync(UnitOfMeasureRequest body);

        System.Threading.Tasks.Task<UnitOfMeasureQueryResponse> GetUnitOfMeasuresAsync(UnitOfMeasureRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PutCurrencyRatesCommandResponse> PutCurrencyRatesAsync(PutCurrencyRatesRequest body);

        System.Threading.Tasks.Task<PutCurrencyRatesCommandResponse> PutCurrencyRatesAsync(PutCurrencyRatesRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PutPriceCommandResponse> PutPriceAsync(PutPriceRequest body);

        System.Threading.Tasks.Task<PutPriceCommandResponse> PutPriceAsync(PutPriceRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetPricesQueryResponse> GetPricesAsync(GetPricesRequest body);

        System.Threading.Tasks.Task<GetPricesQueryResponse> GetPricesAsync(GetPricesRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetCurrencyAverageRateQueryResponse> GetCurrencyAverageRateAsync(System.DateTime? averageCurrencyDate, int? averageCurrencyDays, int? currencyUomId);

        System.Threading.Tasks.Task<GetCurrencyAverageRateQueryResponse> GetCurrencyAverageRateAsync(System.DateTime? averageCurrencyDate, int? averageCurrencyDays, int? currencyUomId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PricePeriodNotificationCommandResponse> SendNotificationPeriodAsync();

        System.Threading.Tasks.Task<PricePeriodNotificationCommandResponse> SendNotificationPeriodAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetPricingTiersQueryResponse> GetPricingTiersAsync(bool? submitedOnly);

        System.Threading.Tasks.Task<GetPricingTiersQueryResponse> GetPricingTiersAsync(bool? submitedOnly, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerPricingHistoryQueryResponse> GetCustomerPricingHistoryAsync(System.DateTime? date);

        System.Threading.Tasks.Task<CustomerPricingHistoryQueryResponse> GetCustomerPricingHistoryAsync(System.DateTime? date, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PutPricingTiersCommandResponse> PutPricingTiersAsync(PutPricingTiersRequest body);

        System.Threading.Tasks.Task<PutPricingTiersCommandResponse> PutPricingTiersAsync(PutPricingTiersRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PutPriceHistoryCommandResponse> PutPricingHistoryAsync(PutPriceHistoryRequest body);

        System.Threading.Tasks.Task<PutPriceHistoryCommandResponse> PutPricingHistoryAsync(PutPriceHistoryRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SaveCalculationRateCommandResponse> SaveCalculationRateAsync(SaveCalculationRateRequest body);

        System.Threading.Tasks.Task<SaveCalculationRateCommandResponse> SaveCalculationRateAsync(SaveCalculationRateRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SubmitPricingCommandResponse> SubmittPricesAsync(SubmitPricingRequest body);

        System.Threading.Tasks.Task<SubmitPricingCommandResponse> SubmittPricesAsync(SubmitPricingRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<GetPriceHistoryQueryResponse> GetPricingHistoryAsync(int? depotId, bool? view);

        System.Threading.Tasks.Task<GetPriceHistoryQueryResponse> GetPricingHistoryAsync(int? depotId, bool? view, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CreditNoteReportQueryResponse> GetCreditNoteReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? depotId, int? customerId);

        System.Threading.Tasks.Task<CreditNoteReportQueryResponse> GetCreditNoteReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? depotId, int? customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SyveliaEvoInvoceReportQueryResponse> GetMFOvsEvoInvoiceReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? customerId, int? depotId);

        System.Threading.Tasks.Task<SyveliaEvoInvoceReportQueryResponse> GetMFOvsEvoInvoiceReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? customerId, int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserAccessReportQueryResponse> GetUserAccessReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? customerId, int? depotId);

        System.Threading.Tasks.Task<UserAccessReportQueryResponse> GetUserAccessReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? customerId, int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotSummaryReportQueryResponse> GetDepotStockReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? depotId);

        System.Threading.Tasks.Task<DepotSummaryReportQueryResponse> GetDepotStockReportAsync(System.DateTime? startDate, System.DateTime? endDate, int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerReportQueryResponse> GetCustomerReportAsync(int? depotId);

        System.Threading.Tasks.Task<CustomerReportQueryResponse> GetCustomerReportAsync(int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<OrdersWithoutVouchersReportQueryResponse> GetOrderWithoutVouchersReportAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<OrdersWithoutVouchersReportQueryResponse> GetOrderWithoutVouchersReportAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PaymentReportQueryResponse> GetPaymentReportAsync(int? paymentStatusId, System.DateTime? startDate, System.DateTime? endDate, int? customerId, int? countPerPage, int? pageNumber);

        System.Threading.Tasks.Task<PaymentReportQueryResponse> GetPaymentReportAsync(int? paymentStatusId, System.DateTime? startDate, System.DateTime? endDate, int? customerId, int? countPerPage, int? pageNumber, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UsersWithInvalidEmailsResponse> GetUsersWithInvalidEmailsAsync();

        System.Threading.Tasks.Task<UsersWithInvalidEmailsResponse> GetUsersWithInvalidEmailsAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerTierReportResponse> GetCustomerTiersAsync(CustomerTierReportRequest body);

        System.Threading.Tasks.Task<CustomerTierReportResponse> GetCustomerTiersAsync(CustomerTierReportRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DownloadCustomerTierReportResponse> DownloadCustomerTierLinkAsync();

        System.Threading.Tasks.Task<DownloadCustomerTierReportResponse> DownloadCustomerTierLinkAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ParkingReportQueryResponse> ParkingReportAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<ParkingReportQueryResponse> ParkingReportAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerPaymentsReportQueryResponse> CustomerPaymentsAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<CustomerPaymentsReportQueryResponse> CustomerPaymentsAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotIssuedAwaitingApprovalReportQueryResponse> DepotApproveIssuedOrdersAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<DepotIssuedAwaitingApprovalReportQueryResponse> DepotApproveIssuedOrdersAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ParkingReportQueryResponse> ClosedParkingReportAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<ParkingReportQueryResponse> ClosedParkingReportAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ReplacementOrderReportQueryResponse> ReplacementOrderReportAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<ReplacementOrderReportQueryResponse> ReplacementOrderReportAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ServicePricesQueryResponse> ListAsync();

        System.Threading.Tasks.Task<ServicePricesQueryResponse> ListAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ServicePriceAddCommandRequest> AddAsync(ServicePriceAddRequest body);

        System.Threading.Tasks.Task<ServicePriceAddCommandRequest> AddAsync(ServicePriceAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UpdateServicePriceCommandRequest> UpdateAsync(UpdateServicePriceRequest body);

        System.Threading.Tasks.Task<UpdateServicePriceCommandRequest> UpdateAsync(UpdateServicePriceRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ParkingServicePriceQueryResponse> ParkingServicePriceAsync(int? servicePriceId);

        System.Threading.Tasks.Task<ParkingServicePriceQueryResponse> ParkingServicePriceAsync(int? servicePriceId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotStockQueryResponse> GetDepotStockAsync(int? depotId);

        System.Threading.Tasks.Task<DepotStockQueryResponse> GetDepotStockAsync(int? depotId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<IssueOrderListQueryResponse> ApprovedOrdersAsync();

        System.Threading.Tasks.Task<IssueOrderListQueryResponse> ApprovedOrdersAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<IssueOrderCommandResponse> IssueOrder2Async(IssueOrderRequest body);

        System.Threading.Tasks.Task<IssueOrderCommandResponse> IssueOrder2Async(IssueOrderRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SuppliersQueryResponse> SuppliersAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<SuppliersQueryResponse> SuppliersAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SupplierLookupQueryResponse> SuppliersLookupAsync();

        System.Threading.Tasks.Task<SupplierLookupQueryResponse> SuppliersLookupAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SupplierSaveCommandResponse> SaveSuppliersAsync(SupplierSaveRequest body);

        System.Threading.Tasks.Task<SupplierSaveCommandResponse> SaveSuppliersAsync(SupplierSaveRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SupplierHistoryQueryResponse> SupplierHistoryAsync(SupplierHistoryRequest body);

        System.Threading.Tasks.Task<SupplierHistoryQueryResponse> SupplierHistoryAsync(SupplierHistoryRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminUserListQueryResponse> GetUsersForAdminAsync();

        System.Threading.Tasks.Task<AdminUserListQueryResponse> GetUsersForAdminAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminUserListPaginationQueryResponse> GetUsersForAdminWithPaginationAsync(DataManagerRequest body);

        System.Threading.Tasks.Task<AdminUserListPaginationQueryResponse> GetUsersForAdminWithPaginationAsync(DataManagerRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminUserListPaginationQueryResponse> SearchUsersForAdminWithPaginationAsync(AdminUserListRequest body);

        System.Threading.Tasks.Task<AdminUserListPaginationQueryResponse> SearchUsersForAdminWithPaginationAsync(AdminUserListRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ValidateOtpCommandResponse> ValidateOtpAsync(ValidateOtpRequest body);

        System.Threading.Tasks.Task<ValidateOtpCommandResponse> ValidateOtpAsync(ValidateOtpRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotUserListQueryResponse> GetUsersDepotAsync();

        System.Threading.Tasks.Task<DepotUserListQueryResponse> GetUsersDepotAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerUserListQueryResponse> GetUsersCustomerAsync();

        System.Threading.Tasks.Task<CustomerUserListQueryResponse> GetUsersCustomerAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ProfileUserQueryResponse> ProfileAsync();

        System.Threading.Tasks.Task<ProfileUserQueryResponse> ProfileAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<MobileProfileUserQueryResponse> MobileProfileAsync();

        System.Threading.Tasks.Task<MobileProfileUserQueryResponse> MobileProfileAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserAddCommandResponse> AddUserAsync(AddUserRequest body);

        System.Threading.Tasks.Task<UserAddCommandResponse> AddUserAsync(AddUserRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<BulkUserAddCommandResponse> AddBulkUserAsync(BulkUserAddRequest body);

        System.Threading.Tasks.Task<BulkUserAddCommandResponse> AddBulkUserAsync(BulkUserAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DepotUserAddCommandResponse> AddDepotUserAsync(AddUserRequest body);

        System.Threading.Tasks.Task<DepotUserAddCommandResponse> AddDepotUserAsync(AddUserRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<CustomerUserAddCommandResponse> AddCustomerUserAsync(AddUserRequest body);

        System.Threading.Tasks.Task<CustomerUserAddCommandResponse> AddCustomerUserAsync(AddUserRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserUpdateCommandResponse> UpdateUserAsync(UpdateUserRequest body);

        System.Threading.Tasks.Task<UserUpdateCommandResponse> UpdateUserAsync(UpdateUserRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserEditCommandResponse> EditAsync(EditUserRequest body);

        System.Threading.Tasks.Task<UserEditCommandResponse> EditAsync(EditUserRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<UserUpdatePasswordCommandResponse> ChangeUserPasswordAsync(UpdatePasswordRequest body);

        System.Threading.Tasks.Task<UserUpdatePasswordCommandResponse> ChangeUserPasswordAsync(UpdatePasswordRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<SetPasswordCommandResponse> SetPasswordAsync(SetPasswordRequest body);

        System.Threading.Tasks.Task<SetPasswordCommandResponse> SetPasswordAsync(SetPasswordRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ForgotPasswordCommandResponse> ForgotPasswordAsync(ForgotPasswordRequest body);

        System.Threading.Tasks.Task<ForgotPasswordCommandResponse> ForgotPasswordAsync(ForgotPasswordRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VerifyUserEmailAddressCommandResponse> VerifyEmailAddressAsync(System.Guid? token);

        System.Threading.Tasks.Task<VerifyUserEmailAddressCommandResponse> VerifyEmailAddressAsync(System.Guid? token, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PasswordResetCommandResponse> PasswordResetAsync(PasswordResetRequest body);

        System.Threading.Tasks.Task<PasswordResetCommandResponse> PasswordResetAsync(PasswordResetRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ContactUsCommandResponse> ContactUsAsync(ContactUsRequest body);

        System.Threading.Tasks.Task<ContactUsCommandResponse> ContactUsAsync(ContactUsRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<DriversAttendantsQueryResponse> DriversAttendantsAsync(DriversAttendantsRequest body);

        System.Threading.Tasks.Task<DriversAttendantsQueryResponse> DriversAttendantsAsync(DriversAttendantsRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PinHistoryQueryResponse> PinHistoryAsync();

        System.Threading.Tasks.Task<PinHistoryQueryResponse> PinHistoryAsync(System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<PinAddCommandResponse> PinAddAsync(PinAddRequest body);

        System.Threading.Tasks.Task<PinAddCommandResponse> PinAddAsync(PinAddRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleListQueryResponse> GetVehicles2Async(VehicleListRequest body);

        System.Threading.Tasks.Task<VehicleListQueryResponse> GetVehicles2Async(VehicleListRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminVehicleListQueryResponse> GetCustomerVehiclesForAdminAsync(AdminVehicleListRequest body);

        System.Threading.Tasks.Task<AdminVehicleListQueryResponse> GetCustomerVehiclesForAdminAsync(AdminVehicleListRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleAddCommandResponse> AddVehicle2Async(AddVehicleRequest body);

        System.Threading.Tasks.Task<VehicleAddCommandResponse> AddVehicle2Async(AddVehicleRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<VehicleEditCommandResponse> EditVehicleAsync(EditVehicleRequest body);

        System.Threading.Tasks.Task<VehicleEditCommandResponse> EditVehicleAsync(EditVehicleRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminVehicleAddCommandResponse> AddCustomerVehicleAsync(AddVehicleRequest body);

        System.Threading.Tasks.Task<AdminVehicleAddCommandResponse> AddCustomerVehicleAsync(AddVehicleRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminVehicleAddCommandResponse> AddBulkVehicleAsync(AddBulkVehicleRequest body);

        System.Threading.Tasks.Task<AdminVehicleAddCommandResponse> AddBulkVehicleAsync(AddBulkVehicleRequest body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<AdminVehicleEditCommandResponse> EditCustomerVehicleAsync(EditVehicleRequest body);

        System.Threading.Tasks.Task<AdminVehicleEditCommandResponse> EditCustomerVehicleAsync(EditVehicleRequest body, System.Threading.CancellationToken cancellationToken);
    }
}
