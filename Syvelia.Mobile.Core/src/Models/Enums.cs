/*
 * Integer codes for storage folders, customer application steps, document and order types, order
 * statuses, help topics, PDF views, platforms, error handling, user roles and permission
 * functions. Each member here carries an explicit value, so reordering declarations never changes
 * its number. Several enums are sparse or declared out of numeric order. OrderStatus and
 * PdfViewType attach System.ComponentModel Description attributes, which give display text that
 * differs from the member names and is read through reflection.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// Values jump from 14 to 20, so 15 through 19 have no name. Casting such an integer still
    /// succeeds and yields an unnamed value.
    /// </summary>
    public enum BlobStorageFolder
    {
        QrCodes = 1,
        Invoices = 2,
        CresditNotes = 3,
        Vouchers = 4,
        PaymentAttachments = 5,
        ProofOfPayment = 6,
        ApplicationsForms = 7,
        DriversLicense = 8,
        ProfessionalDriversPermit = 9,
        HAZMATMedicalCertificates = 10,
        OtherDocuments = 11,
        AppDocs = 12,
        Identification = 13,
        CustomerDocuments = 14,
        VehicleLicense = 20,
        VehicleProfessionalDriversPermit = 21,
        BulkInvoices = 22,

    }

    /// <summary>
    /// Numbered 1 to 20 in declaration order with no gaps, so consecutive values follow the order
    /// shown.
    /// </summary>
    public enum CustomerApplicationSteps
    {
        STEPS = 1,
        REGISTER = 2,
        SETPASSWORD = 3,
        TERMS = 4,
        BUSINESSPERSONAL = 5,
        HOME = 6,
        CONTINUE_APPLICATION = 7,
        APPLICATION_BASIC_BUSINESS = 8,
        APPLICATION_ADDRESS = 9,
        APPLICATION_BANKING = 10,
        APPLICATION_CONTACT = 11,
        APPLICATION_DOCUMENTUPLOAD = 12,
        APPLICATION_COMPLETE = 13,
        BUSINESSFLOW = 14,
        PERSONALFLOW = 15,
        APPLICATION_BASIC_PERSONAL = 16,
        APPLICATION_PERSONAL_OR_BUSINESS = 17,
        CONTACT_OR_DOCUMENTUPLOAD = 18,
        CONTACT_OR_BANKING = 19,
        APPLICATION_BANKING_BACK = 20
    }

    public enum Direction
    {
        North = 1,
        South = 2
    }

    /// <summary>
    /// Values skip 6 through 12. IDENTIFICATION and PROOF_OF_ADDRESS sit at 13 and 14.
    /// </summary>
    public enum DocumentTypes
    {
        BEE_CERTIFICATE = 1,
        CREDIT_GUARANTEE_DOCUMENT = 2,
        CK_DOCUMENT = 3,
        OTHER = 4,
        VOUCHER = 5,
        IDENTIFICATION = 13,
        PROOF_OF_ADDRESS = 14,
    }

    public enum EnumCustomerApplicationType
    {
        PERSONAL = 1,
        BUSINESS = 2
    }

    public enum SYVELIAHelpType
    {
        CancelOrder = 1,
        PlaceOrder = 2,
        AccountDetail = 3,
        PinManagement = 4,
        IssueOrder = 5,
    }


    public enum MediaMode
    {
        GALLERY_UPLOAD = 1,
        CAMERA_UPLOAD = 2
    }

    /// <summary>
    /// Starts at 0, so default(NavigationPages) and an uninitialised field both read as
    /// ACCOUNT_DETAILS.
    /// </summary>
    public enum NavigationPages
    {
        ACCOUNT_DETAILS = 0,
        PLACE_ORDER = 1,
        DEPOT_INFO = 2,
        DEPOT_PRICING = 3,
        ORDER_SEARCH = 4,
        QRCODE_SCAN = 5,
        LOGIN = 6,
        SYSTEM_MANUAL = 7,
        VEHICLE_SEARCH = 8,
        PIN_MANAGEMENT = 9
    }

    //PENDING(1), APPROVED(2), REJECTED(3), ISSUED(4), INVOICED(5), EXPIRED(6), PENDINGAUTHORISATION(7), CANCELED(8) , PENDINGCANCELLATION(9), REPLACEORDER (10)
    public enum OrderStatus
    {
        /// <summary>
        /// Declared out of numeric order, so Enum.GetValues returns members sorted by value, with
        /// PENDING (1) first, not in this sequence. Description text can differ from the name:
        /// CANCELED shows as Cancelled.
        /// </summary>
        [Description("Approved")]
        APPROVED = 2,
        [Description("Issued")]
        ISSUED = 4,
        [Description("Pending")]
        PENDING = 1,
        [Description("Expired")]
        EXPIRED = 6,
        [Description("Rejected")]
        REJECTED = 3,
        [Description("Invoiced")]
        INVOICED = 5,
        [Description("Cancelled")]
        CANCELED = 8,
        [Description("Pending Cancellation")]
        PENDINGCANCELLATION = 9,
        [Description("Replace Order")]
        REPLACEORDER = 10,
        /// <summary>
        /// This status has its own description, distinct from REPLACEORDER, so a description
        /// lookup can tell them apart.
        /// </summary>
        [Description("Issued Awaiting Approval")]
        ISSUEDAWAITINGAPPROVAL = 11,
        [Description("Issued Depot Rejected")]
        ISSUEDDEPOTREJECTED = 12
    }

    /// <summary>
    /// Has no Flags attribute, although All's value 3 equals Fuel | Service (1 | 2).
    /// </summary>
    public enum OrderTypeInternal
    {
        Fuel = 1,
        Service = 2,
        All = 3
    }

    public enum PageOperation
    {
        NEXT = 1,
        PREVIOUS = 2,
        DEFAULT = 3
    }

    public enum PdfViewType
    {
        /// <summary>
        /// Starts at 0, so the default value is VIEW_INVOICE. Each member's Description gives its
        /// display title.
        /// </summary>
        [Description("Invoice")]
        VIEW_INVOICE = 0,
        [Description("Voucher")]
        VIEW_VOUCHER = 1,
        [Description("Training Manual")]
        VIEW_TRAINING_MANUAL = 2,
        [Description("Terms and Conditions")]
        VIEW_TERMS_CONDITIONS = 3,
        [Description("Cancellation Terms and Conditions")]
        VIEW_CANCELLATION_TERMS_CONDITIONS = 4,        
        [Description("QR Code")]
        VIEW_QRCODE =5,
        [Description("View Privacy")]
        VIEW_PRIVACY = 6

    }

    public enum Platform
    {
        ANDROID = 1,
        IOS = 2,
        WEB = 3
    }

    public enum ServiceExceptionActions
    {
        SHOW_ERROR = 1,
        SUPPRESS_ERROR = 2,
        RETRY_ACTION = 3
    }

    /// <summary>
    /// Sparse and out of order: ISSUE_APPROVED_FUEL (23) is listed after VIEW_ALL_ORDERS (29).
    /// </summary>
    public enum SystemFunctions
    {
        PLACE_ORDERS = 13,
        VIEW_PRICING = 15,
        VIEW_ORDERS = 16,
        VIEW_APPROVED_ISSUED_ORDERS = 28,
        VIEW_ALL_ORDERS = 29,
        ISSUE_APPROVED_FUEL = 23,
        DEPOT_APPROVE_ISSUED_ORDERS = 43
    }

    /// <summary>
    /// NOT_SET is 4, not 0, so default(UserType) is the unnamed value 0 rather than NOT_SET.
    /// </summary>
    public enum UserType
    {
        BACK_OFFICE = 1,
        CUSTOMER = 2,
        DEPOT = 3,
        NOT_SET = 4
    }

    /// <summary>
    /// No member has value 6, and DRIVER_CUSTOMER (11) follows the depot roles.
    /// </summary>
    public enum UserTypeCategory
    {
        ALLACCESS_BACKOFFICE = 1,
        SALES_BACKOFFICE = 2,
        OPS_BACKOFFICE = 3,
        ADMIN_CUSTOMER = 4,
        ACCOUNTS_CUSTOMER = 5,
        OPS_CUSTOMER = 7,
        PETROLATTENDANT_DEPOT = 8,
        MANAGER_DEPOT = 9,
        ACCOUNTS_DEPOT = 10,
        DRIVER_CUSTOMER = 11
    }

    /// <summary>
    /// The help video a screen asks for; its command parameter is the number.
    /// </summary>
    public enum HelpTypes
    {
        TRAILER_DOC = 1,
        ABOUT_APP = 2,
        ORDERDETAILS = 3,
        NEW_ORDERS = 4,
        PROFILE = 5
    }

    /// <summary>
    /// Function identifiers checked against the user's system functions. The approve function is
    /// the one SystemFunctions names DEPOT_APPROVE_ISSUED_ORDERS.
    /// </summary>
    public enum SecurityFunctions
    {
        SYVELIA_BACKOFFICE_ALLOW_APPROVE = 43
    }
}
