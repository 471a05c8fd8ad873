/*
 * Holds a single order's data for data binding, along with three plain classes used for order
 * search results and navigation, and a notifying id/name pair for order states. Each OrderModel
 * setter ignores a value equal to the current one. Otherwise it stores the value and calls
 * RaisePropertyChanged. Setters whose value feeds a computed property also raise that property:
 * Litres, LitresIssued, FuelPrice, StatusId, Status, InvoiceFileName and InvoiceSecondFileName do
 * this. Status text passes through SplitCamelCase before it is stored, and the status flags and
 * labels then read that stored text. Cost and date labels are computed on every read and are never
 * stored.
 */
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// Derives from ExtendedBindableObject to get RaisePropertyChanged. Each setter passes it a
    /// lambda that names the property, so a property rename keeps its notification in step.
    /// </summary>
    public class OrderModel : ExtendedBindableObject
    {
        private int _id;
        private int _issuedById;
        private string _IssuedByDisplay;
        private int _orderTypeId;
        private int _replaceOrderId;
        private int? _cancellationReasonId;
        private int? _odometerReading;
        private string _voucherNumber;
        private int? _requestedCancellationReasonId;
        /// <summary>
        /// Starts at the moment the model is constructed, so DateIssued and DateIssuedLabel show a
        /// date before any caller sets one. Only an explicit null empties the label.
        /// </summary>
        private DateTime? _dateIssued = DateTime.Now;
        /// <summary>
        /// Both invoice text colors start as "Red". After that, only the InvoiceFileName setter
        /// changes the download color, and only its own setter changes the upload color.
        /// </summary>
        private string _downloadInvoiceTextColor = "Red";
        private string _uploadInvoiceTextColor = "Red";
        private string _direction;
        private string _depotName;
        private string _customerName;
        private string _orderType;
        private string _category;
        private string _orderNumber;
        /// <summary>
        /// _orderIsApprovedOrAbove, _orderIsPendingOrApproved, _orderIsRequestedCancellation,
        /// _orderIsRequestedCancellationOrCancelled and _orderIsIssuedOrAbove have no setters. Each
        /// is overwritten by its property's getter on every read, so it holds only the last
        /// computed answer.
        /// </summary>
        private bool _orderIsApprovedOrAbove;
        private bool _isDriverPinVerified;
        private bool _isAttendantPinVerified;
        private bool _orderIsPendingOrApproved;
        private bool _orderIsRequestedCancellation;
        private bool _orderIsRequestedCancellationOrCancelled;
        private bool _pinVerifiedVisible;
        private bool _orderIsIssuedOrAbove;
        private string _truckRegistrationNumber;
        private string _depotComment;
        private string _customerComment;
        private decimal _litres;
        private decimal _driverRating;
        private decimal _attendantRating;
        private decimal? _openingLitres;
        private decimal? _closingLitres;
        private decimal _litresIssued;
        private string _driverName;
        private string _attendantName;
        private int? _driverId;
        private int? _attendantId;
        private int _statusId;
        private string _status;
        /// <summary>
        /// Written only as the out argument of the lookup in StatusDisplayName, then returned from
        /// there.
        /// </summary>
        private string _statusDisplayName;
        private string _moreDetails;
        private decimal _totalAmount;
        private double _fuelPrice;
        private DateTime? _dateCreated;
        private DateTime? _dateApproved;
        private DateTime? _dateRejected;
        private string _rejectionReason;
        private string _reinstateReason;
        private string _depotRejectReason;
        private string _invoiceFileName;
        private string _invoiceSecondFileName;
        private bool _fill;
        private string _creditNoteFileName;
        private string _expireReason;
        private bool approveIssuedOrderMode = false;

        public int Id
        {
            get => _id;
            set
            {
                // An equal value returns before any notification, so bindings are not refreshed
                // for no change. Every setter in this file follows the same compare, store, notify
                // order.
                if (_id == value)
                {
                    return;
                }

                this._id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public int IssuedById
        {
            get => _issuedById;
            set
            {
                if (_issuedById == value)
                {
                    return;
                }

                this._issuedById = value;
                RaisePropertyChanged(() => IssuedById);
            }
        }

        public string IssuedByDisplay
        {
            get => _IssuedByDisplay;
            set
            {
                if (_IssuedByDisplay == value)
                {
                    return;
                }

                this._IssuedByDisplay = value;
                RaisePropertyChanged(() => IssuedByDisplay);
            }
        }

        public int OrderTypeId
        {
            get => _orderTypeId;
            set
            {
                if (_orderTypeId == value)
                {
                    return;
                }

                this._orderTypeId = value;
                RaisePropertyChanged(() => OrderTypeId);
            }
        }

        /// <summary>
        /// The property is named ReplacedOrderId but its field is _replaceOrderId, so search for
        /// both names when tracing it.
        /// </summary>
        public int ReplacedOrderId
        {
            get => _replaceOrderId;
            set
            {
                if (_replaceOrderId == value)
                {
                    return;
                }

                this._replaceOrderId = value;
                RaisePropertyChanged(() => ReplacedOrderId);
            }
        }

        public int? CancellationReasonId
        {
            get => _cancellationReasonId;
            set
            {
                if (_cancellationReasonId == value)
                {
                    return;
                }

                this._cancellationReasonId = value;
                RaisePropertyChanged(() => CancellationReasonId);
            }
        }

        public int? OdometerReading
        {
            get => _odometerReading;
            set
            {
                if (_odometerReading == value)
                {
                    return;
                }

                this._odometerReading = value;
                RaisePropertyChanged(() => OdometerReading);
            }
        }

        public string VoucherNumber
        {
            get => _voucherNumber;
            set
            {
                if (_voucherNumber == value)
                {
                    return;
                }

                this._voucherNumber = value;
                RaisePropertyChanged(() => VoucherNumber);
            }
        }

        public int? RequestedCancellationReasonId
        {
            get => _requestedCancellationReasonId;
            set
            {
                if (_requestedCancellationReasonId == value)
                {
                    return;
                }

                this._requestedCancellationReasonId = value;
                RaisePropertyChanged(() => RequestedCancellationReasonId);
            }
        }

        public string ViewInvoiceIcon
        {
            get
            {
                // The second invoice name is checked first, but both branches return the same
                // "invoiced_icon" key. With both names null or empty the result is an empty
                // string. Both invoice setters raise this property so the icon refreshes.
                if (!string.IsNullOrEmpty(InvoiceSecondFileName))
                {
                    return "invoiced_icon";
                }
                else if (!string.IsNullOrEmpty(InvoiceFileName))
                {
                    return "invoiced_icon";
                }
                else
                {
                    return "";
                }
            }
        }

        public string Direction
        {
            get => _direction;
            set
            {
                if (_direction == value)
                {
                    return;
                }

                this._direction = value;
                RaisePropertyChanged(() => Direction);
            }
        }

        public string DepotName
        {
            get => _depotName;
            set
            {
                if (_depotName == value)
                {
                    return;
                }

                this._depotName = value;
                RaisePropertyChanged(() => DepotName);
            }
        }

        public string CustomerName
        {
            get => _customerName;
            set
            {
                if (_customerName == value)
                {
                    return;
                }

                this._customerName = value;
                RaisePropertyChanged(() => CustomerName);
            }
        }

        public string OrderType
        {
            get => _orderType;
            set
            {
                if (_orderType == value)
                {
                    return;
                }

                this._orderType = value;
                RaisePropertyChanged(() => OrderType);
            }
        }

        public string Category
        {
            get => _category;
            set
            {
                if (_category == value)
                {
                    return;
                }

                this._category = value;
                RaisePropertyChanged(() => Category);
            }
        }

        public bool OrderIsApprovedOrAbove
        {
            get
            {
                // Status is upper-cased and compared with OrderStatus member names through
                // ToString, so Status must be non-null before this is read. For example, a stored
                // Status of "Invoiced" gives "INVOICED" and returns true, while "Pending" returns
                // false.
                if (Status.ToUpper() == OrderStatus.APPROVED.ToString() || Status.ToUpper() == OrderStatus.INVOICED.ToString()
                || Status.ToUpper() == OrderStatus.ISSUED.ToString())
                {
                    _orderIsApprovedOrAbove = true;
                }

                else
                {
                    _orderIsApprovedOrAbove = false;
                }

                return _orderIsApprovedOrAbove;
            }
        }

        public bool IsDriverPinVerified
        {
            get => _isDriverPinVerified;
            set
            {
                if (_isDriverPinVerified == value)
                {
                    return;
                }

                this._isDriverPinVerified = value;
                RaisePropertyChanged(() => IsDriverPinVerified);
            }
        }

        public bool IsAttendantPinVerified
        {
            get => _isAttendantPinVerified;
            set
            {
                if (_isAttendantPinVerified == value)
                {
                    return;
                }

                this._isAttendantPinVerified = value;
                RaisePropertyChanged(() => IsAttendantPinVerified);
            }
        }

        public bool OrderIsPendingOrApproved
        {
            get
            {
                // Uses the plain upper-cased text, so only single-word statuses can match here.
                // The Status setter does not raise this flag, so a binding sees the new answer
                // only when it reads the property again.
                if (Status.ToUpper() == OrderStatus.APPROVED.ToString() ||
                    Status.ToUpper() == OrderStatus.PENDING.ToString())
                {
                    _orderIsPendingOrApproved = true;
                }

                else
                {
                    _orderIsPendingOrApproved = false;
                }

                return _orderIsPendingOrApproved;
            }
        }

        public bool OrderIsRequestedCancellation
        {
            get
            {
                // Status holds the split form, such as "Pending Cancellation", so spaces are
                // stripped before upper-casing to equal the compact member name
                // PENDINGCANCELLATION. Stripping also removes any doubled spaces that
                // SplitCamelCase can leave.
                if (Status.Replace(" ", "").ToUpper() == OrderStatus.PENDINGCANCELLATION.ToString())
                {
                    _orderIsRequestedCancellation = true;
                }

                else
                {
                    _orderIsRequestedCancellation = false;
                }

                return _orderIsRequestedCancellation;
            }
        }

        public bool OrderIsRequestedCancellationOrCancelled
        {
            get
            {
                // Mixes two comparisons: the space-stripped text for PENDINGCANCELLATION and the
                // raw upper-cased text for CANCELED. A cancelled status therefore matches only
                // when its stored text upper-cases to exactly that member name.
                if (Status.Replace(" ", "").ToUpper() == OrderStatus.PENDINGCANCELLATION.ToString() 
                || Status.ToUpper() == OrderStatus.CANCELED.ToString())
                {
                    _orderIsRequestedCancellationOrCancelled = true;
                }

                else
                {
                    _orderIsRequestedCancellationOrCancelled = false;
                }

                return _orderIsRequestedCancellationOrCancelled;
            }
        }

        public bool PinVerifiedVisible
        {
            get => _pinVerifiedVisible;
            set
            {
                if (_pinVerifiedVisible == value)
                {
                    return;
                }

                this._pinVerifiedVisible = value;
                RaisePropertyChanged(() => PinVerifiedVisible);
            }
        }

        public bool OrderIsIssuedOrAbove
        {
            get
            {
                // ISSUED and INVOICED are single words, so the plain upper-cased Status matches
                // them. The two multi-word states come back from SplitCamelCase as, for example,
                // "Issued Awaiting Approval", and need their spaces removed to equal
                // ISSUEDAWAITINGAPPROVAL or ISSUEDDEPOTREJECTED.
                if (Status.ToUpper() == OrderStatus.ISSUED.ToString() 
                    || Status.ToUpper() == OrderStatus.INVOICED.ToString()
                    || Status.Replace(" ", "").ToUpper() == OrderStatus.ISSUEDAWAITINGAPPROVAL.ToString()
                    || Status.Replace(" ", "").ToUpper() == OrderStatus.ISSUEDDEPOTREJECTED.ToString())
                {
                    _orderIsIssuedOrAbove = true;
                }

                else
                {
                    _orderIsIssuedOrAbove = false;
                }

                return _orderIsIssuedOrAbove;
            }
        }

        public string OrderNumber
        {
            get => _orderNumber;
            set
            {
                if (_orderNumber == value)
                {
                    return;
                }

                this._orderNumber = value;
                RaisePropertyChanged(() => OrderNumber);
            }
        }

        public string DepotComment
        {
            get => _depotComment;
            set
            {
                if (_depotComment == value)
                {
                    return;
                }

                this._depotComment = value;
                RaisePropertyChanged(() => DepotComment);
            }
        }

        public string CustomerComment
        {
            get => _customerComment;
            set
            {
                if (_customerComment == value)
                {
                    return;
                }

                this._customerComment = value;
                RaisePropertyChanged(() => CustomerComment);
            }
        }

        public string EstimatedCost
        {
            get
            {
                // A zero TotalAmount falls back to FuelPrice times Litres, with Litres converted
                // to double because FuelPrice is a double. For example, FuelPrice 1.75 and Litres
                // 200 give 350, shown as "350.00" after ec.GetCustomerCurrencyLabel and a space. A
                // non-zero TotalAmount is shown instead, also to two decimals in the current
                // culture's format.
                if (TotalAmount == decimal.Zero)
                {
                    return ec.GetCustomerCurrencyLabel + " " + string.Format("{0:0.00}", (FuelPrice * Convert.ToDouble(Litres)));
                }

                return ec.GetCustomerCurrencyLabel + " " + string.Format("{0:0.00}", (TotalAmount));
            }
        }

        public string IssuedCost
        {
            get 
            { 
                // Always built from FuelPrice and LitresIssued, never from TotalAmount. For
                // example, LitresIssued 120 at FuelPrice 1.5 gives "180.00". The LitresIssued and
                // FuelPrice setters raise this property so a bound label follows either input.
                return ec.GetCustomerCurrencyLabel + " " + string.Format("{0:0.00}", (FuelPrice * Convert.ToDouble(LitresIssued))); 
            }
        }

        public string TruckRegistrationNumber
        {
            get => _truckRegistrationNumber;
            set
            {
                if (_truckRegistrationNumber == value)
                {
                    return;
                }

                this._truckRegistrationNumber = value;
                RaisePropertyChanged(() => TruckRegistrationNumber);
            }
        }

        public decimal Litres
        {
            get => _litres;
            set
            {
                if (_litres == value)
                {
                    return;
                }

                this._litres = value;

                // Litres feeds EstimatedCost, so the setter raises both. Without the second call,
                // a bound cost label would keep the old estimate.
                RaisePropertyChanged(() => Litres);
                RaisePropertyChanged(() => EstimatedCost);
            }
        }

        public decimal DriverRating
        {
            get => _driverRating;
            set
            {
                if (_driverRating == value)
                {
                    return;
                }

                this._driverRating = value;
                RaisePropertyChanged(() => DriverRating);
            }
        }

        public decimal AttendantRating
        {
            get => _attendantRating;
            set
            {
                if (_attendantRating == value)
                {
                    return;
                }

                this._attendantRating = value;
                RaisePropertyChanged(() => AttendantRating);
            }
        }

        public decimal? OpeningLitres
        {
            get => _openingLitres;
            set
            {
                if (_openingLitres == value)
                {
                    return;
                }

                this._openingLitres = value;
                RaisePropertyChanged(() => OpeningLitres);
            }
        }

        public decimal? ClosingLitres
        {
            get => _closingLitres;
            set
            {
                if (_closingLitres == value)
                {
                    return;
                }

                this._closingLitres = value;
                RaisePropertyChanged(() => ClosingLitres);
            }
        }

        public string LitresProxy
        {
            get
            {
                // Shows the word "Fill" instead of a number when Fill is set. Otherwise it uses
                // decimal.ToString, which keeps the stored scale, so 150.50m prints as "150.50"
                // with the current culture's separator.
                if (Fill)
                {
                    return "Fill";
                }

                return Litres.ToString();
            }
        }

        public decimal LitresIssued
        {
            get => _litresIssued;
            set
            {
                if (_litresIssued == value)
                {
                    return;
                }

                this._litresIssued = value;

                // LitresIssued feeds IssuedCost, so both are raised together after the store.
                RaisePropertyChanged(() => LitresIssued);
                RaisePropertyChanged(() => IssuedCost);
            }
        }

        public string DriverName
        {
            get => _driverName;
            set
            {
                if (_driverName == value)
                {
                    return;
                }

                this._driverName = value;
                RaisePropertyChanged(() => DriverName);
            }
        }

        public string AttendantName
        {
            get => _attendantName;
            set
            {
                if (_attendantName == value)
                {
                    return;
                }

                this._attendantName = value;
                RaisePropertyChanged(() => AttendantName);
            }
        }

        public int? DriverId
        {
            get => _driverId;
            set
            {
                if (_driverId == value)
                {
                    return;
                }

                this._driverId = value;
                RaisePropertyChanged(() => DriverId);
            }
        }

        public int? AttendantId
        {
            get => _attendantId;
            set
            {
                if (_attendantId == value)
                {
                    return;
                }

                this._attendantId = value;
                RaisePropertyChanged(() => AttendantId);
            }
        }

        public int StatusId
        {
            get => _statusId;
            set
            {
                if (_statusId == value)
                {
                    return;
                }

                this._statusId = value;
                // StatusDisplayName is looked up from StatusId, so it is raised here for a bound
                // display name to follow a new id.
                RaisePropertyChanged(() => StatusId);
                RaisePropertyChanged(() => StatusDisplayName);
            }
        }

        public string Status
        {
            get => _status;
            set
            {
                if (_status == value)
                {
                    return;
                }

                // The incoming value is stored after SplitCamelCase, so "IssuedDepotRejected"
                // becomes "Issued Depot Rejected"; that is why the flags above strip spaces. The
                // early-return check compares the stored split text with the raw incoming value,
                // so setting the same camel-case value again still stores and notifies. A null
                // value given while Status holds text reaches Regex.Replace, which throws
                // ArgumentNullException.
                this._status = SplitCamelCase(value);
                RaisePropertyChanged(() => Status);
                // Only these two status flags are raised here. OrderIsPendingOrApproved and the
                // two cancellation flags are computed again only when something reads them.
                RaisePropertyChanged(() => OrderIsApprovedOrAbove);
                RaisePropertyChanged(() => OrderIsIssuedOrAbove);
            }
        }

        public string SplitCamelCase(string str)
        {
            // Runs two regex passes. The inner pass puts a space between a non-lowercase character
            // and a following capital-then-lowercase pair, which splits acronyms: "ABCDef" becomes
            // "ABC Def". The outer pass puts a space after any lowercase letter followed by a
            // non-lowercase character: "PendingCancellation" becomes "Pending Cancellation" and
            // "Order2" becomes "Order 2". A space also counts as non-lowercase, so text that
            // already has "g C" gains a second space.
            return System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(str, @"(\P{Ll})(\P{Ll}\p{Ll})", "$1 $2"), @"(\p{Ll})(\P{Ll})", "$1 $2");
        }

        public string StatusDisplayName
        {
            get
            {
                // A new StaticData is created on every read. OrderStates is then keyed by StatusId
                // cast to OrderStatus; any int is a legal cast, even one no member names. The
                // lookup's out value goes straight into _statusDisplayName and is returned.
                StaticData sd = new StaticData();
                sd.OrderStates.TryGetValue((OrderStatus)StatusId, out _statusDisplayName);
                return _statusDisplayName;
            }
        }


        public string MoreDetails
        {
            get => _moreDetails;
            set
            {
                if (_moreDetails == value)
                {
                    return;
                }

                this._moreDetails = value;
                RaisePropertyChanged(() => MoreDetails);
            }
        }

        public decimal TotalAmount
        {
            get => _totalAmount;
            set
            {
                if (_totalAmount == value)
                {
                    return;
                }

                this._totalAmount = value;
                RaisePropertyChanged(() => TotalAmount);
            }
        }

        public double FuelPrice
        {
            get => _fuelPrice;
            set
            {
                if (_fuelPrice == value)
                {
                    return;
                }

                this._fuelPrice = value;

                RaisePropertyChanged(() => FuelPrice);
                RaisePropertyChanged(() => IssuedCost);
                RaisePropertyChanged(() => EstimatedCost);
            }
        }

        public DateTime? DateCreated
        {
            get => _dateCreated;
            set
            {
                if (_dateCreated == value)
                {
                    return;
                }

                this._dateCreated = value;
                RaisePropertyChanged(() => DateCreated);
            }
        }

        public DateTime? DateApproved
        {
            get => _dateApproved;
            set
            {
                if (_dateApproved == value)
                {
                    return;
                }

                this._dateApproved = value;
                RaisePropertyChanged(() => DateApproved);
            }
        }

        public string DateIssuedLabel
        {
            get
            {
                // In this custom format "/" stands for the current culture's date separator, so
                // the separator shown can differ between cultures.
                if (_dateIssued != null)
                    return _dateIssued.Value.ToString("dd/MM/yyyy");
                else
                    return "";
            }
        }

        public string DateCreatedLabel
        {
            get
            {
                // Uses 24-hour HH:mm after the date, and returns an empty string when DateCreated
                // is null.
                if (_dateCreated != null)
                    return _dateCreated.Value.ToString("dd/MM/yyyy HH:mm");
                else
                    return "";
            }
        }

        public string DateApprovedLabel
        {
            get
            {
                // Unlike the other date labels, a missing value shows "N/A" rather than an empty
                // string.
                if (_dateApproved != null)
                    return _dateApproved.Value.ToString("dd/MM/yyyy HH:mm");
                else
                    return "N/A";
            }
        }

        public DateTime? DateIssued
        {
            get => _dateIssued;
            set
            {
                if (_dateIssued == value)
                {
                    return;
                }

                this._dateIssued = value;
                RaisePropertyChanged(() => DateIssued);
            }
        }

        public DateTime? DateRejected
        {
            get => _dateRejected;
            set
            {
                if (_dateRejected == value)
                {
                    return;
                }

                this._dateRejected = value;
                RaisePropertyChanged(() => DateRejected);
            }
        }

        public string RejectionReason
        {
            get => _rejectionReason;
            set
            {
                if (_rejectionReason == value)
                {
                    return;
                }

                this._rejectionReason = value;
                RaisePropertyChanged(() => RejectionReason);
            }
        }

        public string ReinstateReason
        {
            get => _reinstateReason;
            set
            {
                if (_reinstateReason == value)
                {
                    return;
                }

                this._reinstateReason = value;
                RaisePropertyChanged(() => ReinstateReason);
            }
        }

        public string DepotRejectReason
        {
            get => _depotRejectReason;
            set
            {
                if (_depotRejectReason == value)
                {
                    return;
                }

                this._depotRejectReason = value;
                RaisePropertyChanged(() => DepotRejectReason);
            }
        }

        public bool HasVoucher
        {
            // The value lives on the Voucher returned by ViewModelLocator.Resolve, not in a field
            // of this order. Both get and set resolve it again, and the setter compares against
            // and writes to that object before raising HasVoucher here.
            get => ViewModelLocator.Resolve<Voucher>().HasVoucher;
            set
            {
                var voucherModel = ViewModelLocator.Resolve<Voucher>();

                if (voucherModel.HasVoucher == value)
                {
                    return;
                }

                voucherModel.HasVoucher = value;

                RaisePropertyChanged(() => HasVoucher);
            }
        }

        public string InvoiceFileName
        {
            get => _invoiceFileName;
            set
            {
                if (_invoiceFileName == value)
                {
                    return;
                }

                this._invoiceFileName = value;


                RaisePropertyChanged(() => InvoiceFileName);

                RaisePropertyChanged(() => ViewInvoiceIcon);

                // Runs after the icon notification. The color is "Green" when either invoice name
                // is non-empty and "Red" when both are null or empty. For example, clearing
                // InvoiceFileName while InvoiceSecondFileName holds a name keeps it "Green". The
                // InvoiceSecondFileName setter does not run this step, so the color reflects the
                // second name as it stood when InvoiceFileName last changed.
                if (!string.IsNullOrEmpty(InvoiceSecondFileName))
                {
                    DownloadInvoiceTextColor = "Green";
                }

                else
                {
                    if (string.IsNullOrEmpty(InvoiceFileName))
                    {
                        DownloadInvoiceTextColor = "Red";
                    }

                    else
                    {
                        DownloadInvoiceTextColor = "Green";
                    }
                }
            }
        }

        public string DownloadInvoiceTextColor
        {
            get => _downloadInvoiceTextColor;
            set
            {
                if (_downloadInvoiceTextColor == value)
                {
                    return;
                }

                this._downloadInvoiceTextColor = value;
                RaisePropertyChanged(() => DownloadInvoiceTextColor);
            }
        }

        public string UploadInvoiceTextColor
        {
            get => _uploadInvoiceTextColor;
            set
            {
                if (_uploadInvoiceTextColor == value)
                {
                    return;
                }

                this._uploadInvoiceTextColor = value;
                RaisePropertyChanged(() => UploadInvoiceTextColor);
            }
        }

        public bool Fill
        {
            get => _fill;
            set
            {
                if (_fill == value)
                {
                    return;
                }

                this._fill = value;
                RaisePropertyChanged(() => Fill);
            }
        }

        public string InvoiceSecondFileName
        {
            get => _invoiceSecondFileName;
            set
            {
                if (_invoiceSecondFileName == value)
                {
                    return;
                }

                this._invoiceSecondFileName = value;

                RaisePropertyChanged(() => InvoiceSecondFileName);

                // ViewInvoiceIcon checks this name first, so it is raised here as well as in the
                // InvoiceFileName setter.
                RaisePropertyChanged(() => ViewInvoiceIcon);

            }
        }

        public string CreditNoteFileName
        {
            get => _creditNoteFileName;
            set
            {
                if (_creditNoteFileName == value)
                {
                    return;
                }

                this._creditNoteFileName = value;
                RaisePropertyChanged(() => CreditNoteFileName);
            }
        }

        public string ExpireReason
        {
            get => _expireReason;
            set
            {
                if (_expireReason == value)
                {
                    return;
                }

                this._expireReason = value;
                RaisePropertyChanged(() => ExpireReason);
            }
        }

        //to determine which mode order is approved from. IsIssued or !isIssued
        public bool ApproveIssuedOrderMode
        {

            get => approveIssuedOrderMode;
            set
            {
                if (approveIssuedOrderMode == value)
                {
                    return;
                }

                approveIssuedOrderMode = value;
                RaisePropertyChanged(() => ApproveIssuedOrderMode);
            }
        }

        /// <summary>
        /// Plain auto-property. Unlike the other OrderModel properties it raises no
        /// PropertyChanged, so bindings see only the value present when they read it.
        /// </summary>
        public Guid QRCodeId { get; set; }
    }

    /// <summary>
    /// Carries a search item, a full OrderModel and a message together, with no logic. Nothing in
    /// this class ties the two models to the same order.
    /// </summary>
    public class OrderNavigationModel
    {
        public OrderSearchItemsModel OrderItemModel { get; set; }

        public OrderModel OrderModel { get; set; }

        public string Message { get; set; }
    }
    /// <summary>
    /// A non-notifying record for search lists. Amounts and litres are doubles here, where
    /// OrderModel uses decimal. Status is stored exactly as given, with no SplitCamelCase step.
    /// </summary>
    public class OrderSearchItemsModel
    {
        private string _statusIcon;

        public int Id { get; set; }
        public string IdDisplay { get; set; }
        public string DepotName { get; set; }
        public string OrderNumber { get; set; }
        public string TruckRegistrationNumber { get; set; }
        public string OrderedAmount { get; set; }
        public double OrderedAmountNumeric { get; set; }
        public double OrderedQuantity { get; set; }
        public int? DriverId { get; set; }
        public string DriverName { get; set; }
        public int? IssuedById { get; set; }
        public string IssuedBy { get; set; }
        public double LitresIssued { get; set; }
        public string Status { get; set; }
        public bool CancelledOrPending { get; set; }
        public DateTime? DateApproved { get; set; }
        public string Category { get; set; }
        public string ReinstateReason { get; set; }
        public bool HasVoucher { get; set; }
        public decimal? DriverRating { get; set; }
        public decimal? AttendantRating { get; set; }
        public OrderTypeInternal OrderType { get; set; }


        public string OrderUnitProxy
        {
            get
            {
                // OrderType is an enum. Its member name is lower-cased and compared with
                // "service", so only a member named Service, in any casing, yields "Units
                // Ordered"; every other member yields "Litres Ordered".
                if (OrderType.ToString().ToLower() == "service")
                {
                    return "Units Ordered";
                }
                else
                {
                    return "Litres Ordered";
                }
            }
        }

        public string StatusIcon
        {
            get
            {
                // Compares the upper-cased Status against compact names with no spaces. A spaced
                // form such as "Issued Awaiting Approval" therefore reaches none of these branches
                // and falls through to the expired icon. Status must be non-null before this is
                // read.
                if (Status.ToUpper() == "APPROVED")
                {
                    return "ordersapproved.png";
                }
                if (Status.ToUpper() == "PENDING")
                {
                    return "orderspending.png";
                }
                if (Status.ToUpper() == "ISSUED")
                {
                    return "ordersissued.png";
                }
                if (Status.ToUpper() == "EXPIRED")
                {
                    return "ordersexpired.png";
                }
                if (Status.ToUpper() == "INVOICED")
                {
                    return "invoiced_icon.png";
                }
                if (Status.ToUpper() == "ISSUEDAWAITINGAPPROVAL")
                {
                    return "issued_awaiting_approval.jpg";
                }
                if (Status.ToUpper() == "ISSUEDDEPOTREJECTED")
                {
                    return "issued_depot_rejected.jpg";
                }
                if (Status.ToUpper() == "CANCELLED")
                {
                    // Reading the icon for a cancelled, cancellation-requested or
                    // replacement-requested status also sets CancelledOrPending to true. No branch
                    // sets it back to false, so its value depends on whether and when the icon was
                    // read.
                    CancelledOrPending = true;
                    return "orders_cancelled.png";
                }
                if (Status.ToUpper() == "REQUESTEDCANCELLATION")
                {
                    CancelledOrPending = true;
                    return "orders_cancellation_requested.png";
                }
                if (Status.ToUpper() == "REQUESTREPLACEMENTORDER")
                {
                    CancelledOrPending = true;
                    return "replaceordersmall.jpg";
                }


                // Any status not matched above, including an empty string, gets the expired icon.
                return "ordersexpired.png";
            }
        }

        public Guid QRCodeId { get; set; }
    }

    public class OrderSearchModel
    {
        /// <summary>
        /// Starts as an empty list, so Orders is non-null until a caller assigns something else;
        /// the setter accepts any value, null included.
        /// </summary>
        List<OrderSearchItemsModel> _orders = new List<OrderSearchItemsModel>();

        public int OrdersCount { get; set; }
        public int TotalCount { get; set; }

        public List<OrderSearchItemsModel> Orders { get => _orders; set => _orders = value; }
    }

    /// <summary>
    /// A notifying id and name pair that uses the same compare, store, notify setter order as
    /// OrderModel.
    /// </summary>
    public class OrderState : ExtendedBindableObject
    {
        private int _id;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                this._id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                {
                    return;
                }

                this._name = value;
                RaisePropertyChanged(() => Name);
            }
        }
    }
}
