/*
 * Backs the order details screen. It loads one order through IOrderService and uses the user's
 * role flags and the order's status to decide which fields and buttons are visible. It also runs
 * the screen's actions: cancelling, reinstating, rating, issuing, sharing, and fetching QR codes,
 * invoices and vouchers. InitializeAsync takes the selected order from the navigation data and
 * counts its vouchers. OnApearingAsync, which needs that selected order, loads the cancellation
 * reasons and the order, then calls SetUISecurity to set the bindable visibility flags. Voucher
 * uploads increment VoucherCount and rerun SetUISecurity, so the view and capture buttons follow
 * the number of stored vouchers.
 */
using FluentValidation.Results;
using FluentValidation;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Validators;
using System;
using System.Collections.Generic;

using Xamarin.Essentials;
using System.IO;
using Syvelia.Mobile.Core.Helpers;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Resx;
using System.Windows.Input;
using Xamarin.Forms;
using Syvelia.Mobile.Core.ViewModels.Base;
using System.Threading.Tasks;
using System.Linq;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Members used here but not declared in this class, such as IsDriver, IsDepot, IsCustomer,
    /// IsAdmin, IsBusy, NavigationService and the tracking and dialog helpers, come from
    /// ViewModelBase.
    /// </summary>
    public class OrderDetailsViewModel : ViewModelBase
    {
        /// <summary>
        /// Set once in the constructor. The injected _navigationService does PopToRootAsync after
        /// cancelling and reinstating, while the inherited NavigationService does the page pushes.
        /// </summary>
        private readonly IOrderService _orderService;
        private readonly IDownloadService _downloadService;
        private readonly INavigationService _navigationService;
        private readonly CancelOrderValidations _cancelOrderValidations;

        /// <summary>
        /// Backs OrderDetail, whose getter swaps a null field for a new empty OrderModel, so
        /// readers of OrderDetail never get null.
        /// </summary>
        private OrderModel _orderDetail;
        private double _progressValue;

        /// <summary>
        /// Set only in InitializeAsync, for admins viewing an order whose status is
        /// ISSUEDDEPOTREJECTED. SetUISecurity then offers admin cancellation for that order.
        /// </summary>
        private bool issuedOrderRejectedMode;
        private bool showRating;
        private string ratingMessage;
        private bool _depotSafeMode;
        private bool _termsAccepted;
        private bool _depotSafeModeIsVisible;
        private bool _isVisibleDateIssued;
        private bool _isVisibleDirection;
        /// <summary>
        /// The visibility flags start false. SetUISecurity mostly switches them on, so a flag
        /// turned on in one pass stays on unless some block sets it false explicitly.
        /// </summary>
        private bool _showCancellationReasons = false;
        private bool _showTermsAndConditions = false;
        private bool _showRequestCancellationReason = false;
        private bool _showCancellationReason = false;
        private bool _canCancelOrder = false;
        private bool _canRequestOrderCancellation = false;
        private bool _isVisibleUploadingVoucher = false;
        private bool _isVisibleReinstateReason = false;
        private bool _isVisibleDepotRejectReason = false;

        private bool _isVisibleLitresIssued;
        private bool _isVisibleQRCode = false;
        private bool _isVisibleCaptureVoucher = false;
        private bool _isVisibleViewInvoice = false;
        private bool _isVisibleCustomerName = false;
        private bool _isVisibleOrderedAmount = false;
        private bool _isVisibleVoucherLabel = false;
        private bool _isVisibleIssuedAmount = false;

        private bool _orderIsApprovedOrAbove;
        private bool _issuedInvoicedOrAbove = false;
        /// <summary>
        /// Lookup list loaded once in OnApearingAsync, and only for non-drivers.
        /// RequestCancellationReason and CancellationReason find reason text in it by id.
        /// </summary>
        private List<LookupResponse> _cancellationReasons;
        private LookupResponse _selectedCancellationReason;
        private bool _isVisibleViewVoucher = false;
        private bool _isVisibleDepotComment;
        private int _rating;
        private bool _downloadProgress;
        private FileDownloadModel _fileDownload;
        /// <summary>
        /// These two fields cache the last matched reason text. Their getters keep returning that
        /// text when a later lookup finds nothing.
        /// </summary>
        private string _requestCancellationReason;
        private bool _requestCancellationReasonIcon;
        private string _CancellationReason;
        private bool _canIssueOrder;

      

        /// <summary>
        /// Image source for the most recently uploaded voucher, built from the stream that the
        /// upload service returns.
        /// </summary>
        private ImageSource _voucherStream;
        private bool _isVisibleViewVoucher2;
        private bool _isVisibleViewVoucher3;
        /// <summary>
        /// Backs VoucherCount. VoucherCaptureSettings reads it to show up to three voucher view
        /// buttons and to decide whether capture is still offered.
        /// </summary>
        private int _voucherCount;

        private string _pinVerifiedDisplayText = string.Empty;

        /// <summary>
        /// Each read of a command property builds a new Command around the matching async method.
        /// </summary>
        public ICommand IssueOrderCommand => new Command(async () => await IssueOrderAsync());
        public ICommand CaptureVoucherCommand => new Command(async () => await CaptureVoucherAsync());
        /// <summary>
        /// Test entry point that always goes to the camera page, skipping the device-model check
        /// that CaptureVoucherAsync makes.
        /// </summary>
        public ICommand CaptureVoucherTestCommand => new Command(async () => await CaptureVoucherTestAsync());
        public ICommand UploadVoucherCommand => new Command(async () => await UploadVoucherAsync());


        public ICommand DownloadInvoiceCommand => new Command(async () => await DownloadInvoiceAsync());
        /// <summary>
        /// The command parameter is the voucher's 1-based position as text, which
        /// DownloadVoucherAsync parses; for example "2" selects the second download link.
        /// </summary>
        public ICommand DownloadVoucherCommand => new Command<string>(async (string voucherNumber) => await DownloadVoucherAsync(voucherNumber));

        /// <summary>
        /// Both QR commands run DownloadQRCodeAsync, and the flag picks the path: false views the
        /// code, true shares it.
        /// </summary>
        public ICommand DownloadQRCodeCommand => new Command(async () => await DownloadQRCodeAsync(false));
        public ICommand ShareQRCodeCommand => new Command(async () => await DownloadQRCodeAsync(true));

        public ICommand CancelOrderCommand => new Command(async () => await CancelOrderAsync());
        public ICommand RequestOrderCancellationCommand => new Command(async () => await RequestOrderCancellationAsync());

        public ICommand ShareDetailsCommand => new Command(async () => await ShareDetailsAsync());

        public ICommand ViewCancelOrderTerms => new Command(async () => await ViewCancelOrderTermsAsync());

        public ICommand ReinstateOrderCommand => new Command(async () => await ReinstateOrderAsync());
        public ICommand RateOrderCommand => new Command(async () => await RateOrderAsync());

        /// <summary>
        /// Set by ReportProgress, which scales a percentage down by 100 before storing it here.
        /// </summary>
        public double ProgressValue
        {
            get => _progressValue;
            set
            {
                // Most setters in this class share this guard, which skips the change notification
                // when the value is unchanged.
                if (_progressValue == value)
                {
                    return;
                }

                _progressValue = value;
                RaisePropertyChanged(() => ProgressValue);
            }
        }

        public bool IssuedOrderRejectedMode
        {
            get => issuedOrderRejectedMode;
            set
            {
                if (issuedOrderRejectedMode == value)
                {
                    return;
                }

                issuedOrderRejectedMode = value;
                RaisePropertyChanged(() => IssuedOrderRejectedMode);
            }
        }

        public bool ShowRating
        {
            get => showRating;
            set
            {
                if (showRating == value)
                {
                    return;
                }

                showRating = value;
                RaisePropertyChanged(() => ShowRating);
            }
        }
        public string RatingMessage
        {
            get => ratingMessage;
            set
            {
                if (ratingMessage == value)
                {
                    return;
                }

                ratingMessage = value;
                RaisePropertyChanged(() => RatingMessage);
            }
        }

        /// <summary>
        /// Returns the icon name when either the second or the first invoice file name is present,
        /// and an empty string when the order has no invoice file name.
        /// </summary>
        public string ViewInvoiceIcon
        {
            get
            {
                if (!string.IsNullOrEmpty(OrderDetail.InvoiceSecondFileName))
                    return "invoiced_icon";

                if (!string.IsNullOrEmpty(OrderDetail.InvoiceFileName))
                    return "invoiced_icon";


                return string.Empty;
            }
        }
        /// <summary>
        /// A Fill order, which ShareDetailsAsync shares as "Fill" instead of a litre figure, gets
        /// red text; every other order gets #333333. The OrderDetail setter raises this property so
        /// the colour follows a newly loaded order.
        /// </summary>
        public string LitresTextColor
        {
            get
            {
                if (OrderDetail.Fill)
                {
                    return "red";
                }
                else
                {
                    return "#333333";
                }
            }
        }

        /// <summary>
        /// Switching the mode calls ToggleDepotSafeMode after the notification, so turning it on
        /// hides the ordered and issued amounts and turning it off shows both again. SetUISecurity
        /// makes the toggle visible only in its admin block.
        /// </summary>
        public bool DepotSafeMode
        {
            get => _depotSafeMode; set
            {
                if (_depotSafeMode == value)
                {
                    return;
                }

                _depotSafeMode = value;
                RaisePropertyChanged(() => DepotSafeMode);
                ToggleDepotSafeMode();
            }
        }
        /// <summary>
        /// SetUISecurity also sets these two amount flags, so a later SetUISecurity run, for
        /// example after a voucher upload, can switch them back on while the mode is still on.
        /// </summary>
        private void ToggleDepotSafeMode()
        {
            IsVisibleOrderedAmount = !DepotSafeMode;
            IsVisibleIssuedAmount = !DepotSafeMode;
        }


        public bool TermsAccepted
        {
            get => _termsAccepted; set
            {
                _termsAccepted = value;
                RaisePropertyChanged(() => DepotSafeMode);
            }
        }

        public bool DepotSafeModeIsVisible
        {
            get => _depotSafeModeIsVisible; set
            {
                if (_depotSafeModeIsVisible == value) return;
                _depotSafeModeIsVisible = value;
                RaisePropertyChanged(() => DepotSafeModeIsVisible);
            }
        }

        public bool IsVisibleDateIssued
        {
            get => _isVisibleDateIssued; set
            {
                if (_isVisibleDateIssued == value) return;
                _isVisibleDateIssued = value;
                RaisePropertyChanged(() => IsVisibleDateIssued);
            }
        }
        public bool IsVisibleDirection
        {
            get => _isVisibleDirection; set
            {
                if (_isVisibleDirection == value) return;
                _isVisibleDirection = value;
                RaisePropertyChanged(() => IsVisibleDirection);
            }
        }
        public bool ShowCancellationReasons
        {
            get => _showCancellationReasons; set
            {
                if (_showCancellationReasons == value) return;
                _showCancellationReasons = value;
                RaisePropertyChanged(() => ShowCancellationReasons);
            }
        }
        public bool ShowTermsAndConditions
        {
            get => _showTermsAndConditions; set
            {
                if (_showTermsAndConditions == value) return;
                _showTermsAndConditions = value;
                RaisePropertyChanged(() => ShowTermsAndConditions);
            }
        }
        /// <summary>
        /// Also raises RequestCancellationReasonIcon, because the icon getter reads
        /// RequestCancellationReason. That getter can set this flag again, but the equality guard
        /// stops the cycle after one real change.
        /// </summary>
        public bool ShowRequestCancellationReason
        {
            get => _showRequestCancellationReason; set
            {
                if (_showRequestCancellationReason == value) return;
                _showRequestCancellationReason = value;

                RaisePropertyChanged(() => ShowRequestCancellationReason);
                RaisePropertyChanged(() => RequestCancellationReasonIcon);
            }
        }
        public bool ShowCancellationReason
        {
            get => _showCancellationReason; set
            {
                if (_showCancellationReason == value) return;
                _showCancellationReason = value;
                RaisePropertyChanged(() => ShowCancellationReason);
            }
        }

        public bool CanCancelOrder
        {
            get => _canCancelOrder; set
            {
                if (_canCancelOrder == value) return;
                _canCancelOrder = value;
                RaisePropertyChanged(() => CanCancelOrder);
            }
        }
        public bool CanRequestOrderCancellation
        {
            get => _canRequestOrderCancellation; set
            {
                if (_canRequestOrderCancellation == value) return;
                _canRequestOrderCancellation = value;
                RaisePropertyChanged(() => CanRequestOrderCancellation);
            }
        }
        public bool IsVisibleUploadingVoucher
        {
            get => _isVisibleUploadingVoucher; set
            {
                if (_isVisibleUploadingVoucher == value) return;
                _isVisibleUploadingVoucher = value;
                RaisePropertyChanged(() => IsVisibleUploadingVoucher);
            }
        }

        public bool IsVisibleReinstateReason
        {
            get => _isVisibleReinstateReason; set
            {
                if (_isVisibleReinstateReason == value) return;
                _isVisibleReinstateReason = value;
                RaisePropertyChanged(() => IsVisibleReinstateReason);
            }
        }

        public bool IsVisibleDepotRejectReason
        {
            get => _isVisibleDepotRejectReason; set
            {
                if (_isVisibleDepotRejectReason == value) return;
                _isVisibleDepotRejectReason = value;
                RaisePropertyChanged(() => IsVisibleDepotRejectReason);
            }
        }


        public bool IsVisibleLitresIssued
        {
            get => _isVisibleLitresIssued; set
            {
                if (_isVisibleLitresIssued == value) return;
                _isVisibleLitresIssued = value;
                RaisePropertyChanged(() => IsVisibleLitresIssued);
            }
        }
        public bool IsVisibleQRCode
        {
            get => _isVisibleQRCode; set
            {
                if (_isVisibleQRCode == value) return;
                _isVisibleQRCode = value;
                RaisePropertyChanged(() => IsVisibleQRCode);
            }
        }
        /// <summary>
        /// Also notifies IsVisibleViewVoucher, so bindings re-read the view button whenever capture
        /// visibility changes.
        /// </summary>
        public bool IsVisibleCaptureVoucher
        {
            get => _isVisibleCaptureVoucher; set
            {
                if (_isVisibleCaptureVoucher == value) return;
                _isVisibleCaptureVoucher = value;
                RaisePropertyChanged(() => IsVisibleCaptureVoucher);
                RaisePropertyChanged(() => IsVisibleViewVoucher);

            }
        }
        public bool IsVisibleViewInvoice
        {
            get => _isVisibleViewInvoice; set
            {
                if (_isVisibleViewInvoice == value) return;
                _isVisibleViewInvoice = value;
                RaisePropertyChanged(() => IsVisibleViewInvoice);
            }
        }
        public bool IsVisibleCustomerName
        {
            get => _isVisibleCustomerName; set
            {
                if (_isVisibleCustomerName == value) return;
                _isVisibleCustomerName = value;
                RaisePropertyChanged(() => IsVisibleCustomerName);
            }
        }
        public bool IsVisibleOrderedAmount
        {
            get => _isVisibleOrderedAmount; set
            {
                if (_isVisibleOrderedAmount == value) return;
                _isVisibleOrderedAmount = value;
                RaisePropertyChanged(() => IsVisibleOrderedAmount);
            }
        }
        public bool IsVisibleVoucherLabel
        {
            get => _isVisibleVoucherLabel; set
            {
                if (_isVisibleVoucherLabel == value) return;
                _isVisibleVoucherLabel = value;
                RaisePropertyChanged(() => IsVisibleVoucherLabel);
            }
        }
        public bool IsVisibleIssuedAmount
        {
            get => _isVisibleIssuedAmount; set
            {
                if (_isVisibleIssuedAmount == value) return;
                _isVisibleIssuedAmount = value;
                RaisePropertyChanged(() => IsVisibleIssuedAmount);
            }
        }

        public string PinVerifiedDisplayText
        {
            get => _pinVerifiedDisplayText; set
            {
                if (_pinVerifiedDisplayText == value) return;
                _pinVerifiedDisplayText = value;
                RaisePropertyChanged(() => PinVerifiedDisplayText);
            }
        }

        /// <summary>
        /// Recomputed from StatusId on every read: only APPROVED, INVOICED and ISSUED give true,
        /// and any other status gives false. The field only keeps the last result. SetUISecurity
        /// uses the model's own OrderIsApprovedOrAbove, not this property.
        /// </summary>
        public bool OrderIsApprovedOrAbove
        {
            get
            {
                if (OrderDetail.StatusId == (int)OrderStatus.APPROVED || OrderDetail.StatusId == (int)OrderStatus.INVOICED || OrderDetail.StatusId == (int)OrderStatus.ISSUED)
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
        public bool IssuedInvoicedOrAbove
        {
            get => _issuedInvoicedOrAbove;
            set
            {
                if (_issuedInvoicedOrAbove == value)
                    return;

                _issuedInvoicedOrAbove = value;
                RaisePropertyChanged(() => IssuedInvoicedOrAbove);
            }
        }

        /// <summary>
        /// Raising RequestCancellationReason as well lets the requested reason's text appear when
        /// the lookup list arrives after the order is already set.
        /// </summary>
        public List<LookupResponse> CancellationReasons
        {
            get => _cancellationReasons;
            set
            {
                if (_cancellationReasons == value)
                    return;

                _cancellationReasons = value;
                RaisePropertyChanged(() => CancellationReasons);
                RaisePropertyChanged(() => RequestCancellationReason);
            }
        }
        /// <summary>
        /// Choosing a reason shows the terms and conditions, and clearing the selection back to
        /// null hides them again.
        /// </summary>
        public LookupResponse SelectedCancellationReason
        {
            get => _selectedCancellationReason;

            set
            {
                if (_selectedCancellationReason == value) return;
                _selectedCancellationReason = value;
                RaisePropertyChanged(() => SelectedCancellationReason);
                RaisePropertyChanged(() => RequestCancellationReason);

                if (_selectedCancellationReason != null)
                {
                    ShowTermsAndConditions = true;
                }
                else
                {
                    ShowTermsAndConditions = false;
                }
            }
        }

        public bool IsVisibleViewVoucher
        {
            get => _isVisibleViewVoucher;
            set
            {
                if (_isVisibleViewVoucher == value) return;
                _isVisibleViewVoucher = value;
                RaisePropertyChanged(() => IsVisibleViewVoucher);
            }
        }
        public bool IsVisibleDepotComment
        {
            get => _isVisibleDepotComment;
            set
            {
                if (_isVisibleDepotComment == value) return;
                _isVisibleDepotComment = value;
                RaisePropertyChanged(() => IsVisibleDepotComment);
            }
        }
        public int Rating { get => _rating; set { if (_rating == value) return; _rating = value; RaisePropertyChanged(() => Rating); } }
        public bool DownloadProgress
        {
            get => _downloadProgress;
            set
            {
                if (_downloadProgress == value) return;
                _downloadProgress = value;
                RaisePropertyChanged(() => DownloadProgress);
            }
        }

        /// <summary>
        /// Row from the order search, set in InitializeAsync. Its Id, OrderType, Category and
        /// QRCodeId drive loading and downloads, its DriverId and IssuedById drive the rating
        /// prompts, and most actions read it.
        /// </summary>
        public OrderSearchItemsModel SelectedOrder { get; set; }
        /// <summary>
        /// Replacing the order raises the derived properties that read it, so their bindings
        /// refresh: the voucher button, the litres colour and both cancellation reason texts.
        /// </summary>
        public OrderModel OrderDetail
        {
            get
            {
                if (_orderDetail == null)
                {
                    _orderDetail = new OrderModel();
                }
                return _orderDetail;
            }
            set
            {
                if (_orderDetail == value)
                {
                    return;
                }

                _orderDetail = value;

                RaisePropertyChanged(() => OrderDetail);
                RaisePropertyChanged(() => IsVisibleViewVoucher);
                RaisePropertyChanged(() => LitresTextColor);
                RaisePropertyChanged(() => CancellationReason);
                RaisePropertyChanged(() => RequestCancellationReason);
            }
        }
        /// <summary>
        /// DownloadProgress goes on when the new model carries a URL and off when the URL is null
        /// or empty. The value itself must not be null, because its URL is read straight away. The
        /// download methods set DownloadProgress back to true in their finally blocks.
        /// </summary>
        public FileDownloadModel FileDownload
        {
            get => _fileDownload;
            set
            {
                if (_fileDownload == value)
                {
                    return;
                }

                _fileDownload = value;
                RaisePropertyChanged(() => FileDownload);
                if (string.IsNullOrEmpty(FileDownload.URL))
                {
                    DownloadProgress = false; ;
                }
                else
                {
                    DownloadProgress = true;

                }
            }
        }

        /// <summary>
        /// Starts as the two-line caption built in the _costLabel field initializer near the
        /// constructor.
        /// </summary>
        public string CostLabel
        {
            get => _costLabel;
            set
            {
                if (_costLabel == value) return;
                _costLabel = value;
                RaisePropertyChanged(() => CostLabel);
            }
        }
        /// <summary>
        /// Picks the requested reason id while cancellation is pending and the final reason id once
        /// the order is cancelled; every other status yields 0. In those two statuses the matching
        /// nullable id must have a value, because .Value throws on null.
        /// </summary>
        public int CancellationIdToUse
        {
            get
            {
                int id = 0;

                if (OrderDetail.StatusId == (int)OrderStatus.PENDINGCANCELLATION)
                {
                    id = OrderDetail.RequestedCancellationReasonId.Value;
                }
                else if (OrderDetail.StatusId == (int)OrderStatus.CANCELED)
                {
                    id = OrderDetail.CancellationReasonId.Value;
                }

                return id;
            }
        }
        /// <summary>
        /// Looks up the text for RequestedCancellationReasonId in CancellationReasons. On a match
        /// it caches the text and turns on the request reason section. With no id, no list (drivers
        /// never load one) or no match, it returns the cached text, which is null until a first
        /// match.
        /// </summary>
        public string RequestCancellationReason
        {
            get
            {
                if (OrderDetail.RequestedCancellationReasonId.HasValue && CancellationReasons != null)
                {
                    var reason = CancellationReasons.FirstOrDefault(t=> t.Id == OrderDetail.RequestedCancellationReasonId);
                    if (reason != null)
                    {
                        _requestCancellationReason = reason.Value;
                        ShowRequestCancellationReason = true;
                    }
                }

               
                return _requestCancellationReason;
            }
        }
        /// <summary>
        /// True only when there is no requested reason text and the user is not a depot user. For
        /// example, a customer viewing an order with no cancellation request gets the icon, while a
        /// depot user never does.
        /// </summary>
        public bool RequestCancellationReasonIcon
        {
            get
            {
                if (string.IsNullOrEmpty(RequestCancellationReason) && !IsDepot)
                    _requestCancellationReasonIcon = true;
                else
                    _requestCancellationReasonIcon = false;

                return _requestCancellationReasonIcon;
            }
        }
        /// <summary>
        /// Same lookup as RequestCancellationReason, but for the final CancellationReasonId, and a
        /// match turns on ShowCancellationReason instead.
        /// </summary>
        public string CancellationReason
        {
            get
            {
                if (OrderDetail.CancellationReasonId.HasValue && CancellationReasons != null)
                {
                    var reason = CancellationReasons.FirstOrDefault(t => t.Id == OrderDetail.CancellationReasonId);
                    if (reason != null)
                    {
                        _CancellationReason = reason.Value;
                        ShowCancellationReason = true;
                    }
                }

               
                return _CancellationReason;
            }
        }
        public bool CanIssueOrder
        {
            get => _canIssueOrder;
            set
            {
                if (_canIssueOrder == value)
                    return;

                _canIssueOrder = value;
                RaisePropertyChanged(() => CanIssueOrder);
            }
        }

        public ImageSource VoucherStream
        {
            get => _voucherStream; set
            {
                if (_voucherStream == value) return;
                _voucherStream = value;
                RaisePropertyChanged(() => VoucherStream);
            }
        }

        /// <summary>
        /// Initializes the media plugin and checks for camera and photo support before pushing the
        /// camera page with the order id. Without either, it warns and stays on this page.
        /// </summary>
        public async Task CaptureVoucherTestAsync()
        {
            try
            {
                TrackEventButtonClick("CAPTURE_VOUCHER");
                await Plugin.Media.CrossMedia.Current.Initialize();

                if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable || !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
                {
                    await ShowSimpleDialog(NotificationType.Warning, "Camera not available.");
                    return;
                }

                await NavigationService.PushAsync<CameraViewModel>(OrderDetail.Id);

            }
            catch (Exception ex)
            {
                IsVisibleUploadingVoucher = false;
                await TrackErrorShowDialog(ex, AppResources.SYVELIAVoucherUploadError);
            }
        }

        /// <summary>
        /// Two capture paths. Devices whose DeviceInfo.Model is in ec.CustomCameraDevices get the
        /// CameraViewModel page with the order id. Every other device passes capture and upload to
        /// IOrderService.UploadVoucher in camera mode and handles the result here.
        /// </summary>
        public async Task CaptureVoucherAsync()
        {
            try
            {
                TrackEventButtonClick("CAPTURE_VOUCHER");


                bool isCustomCameraDevice = ec.CustomCameraDevices.Contains(DeviceInfo.Model);

                if (isCustomCameraDevice)
                {
                    await Plugin.Media.CrossMedia.Current.Initialize();


                    if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable || !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
                    {
                        await ShowSimpleDialog(NotificationType.Warning, "Camera not available.");
                        return;
                    }

                    await NavigationService.PushAsync<CameraViewModel>(OrderDetail.Id);
                }
                else
                {
                    // The uploading indicator is hidden as soon as the service call returns,
                    // before any dialog, so it covers only the capture and upload.
                    IsVisibleUploadingVoucher = true;
                    IsBusy = true;
                    MemoryStream ret = await _orderService.UploadVoucher(OrderDetail.Id, MediaMode.CAMERA_UPLOAD);

                    IsVisibleUploadingVoucher = false;


                    // A null stream means the capture was abandoned; the order and the voucher
                    // count are left unchanged.
                    if (ret == null)
                    {
                        await ShowSimpleDialog(NotificationType.Notification, "Event has been aborted.");
                    }
                    else
                    {
                        VoucherStream = ImageSource.FromStream(() =>
                        {

                            return ret;
                        });

                        await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAVoucherUploadSuccess);

                        // After success the order is marked as having a voucher, the count goes up
                        // by one and SetUISecurity re-evaluates the buttons. For example, going
                        // from 2 to 3 vouchers on an issued order shows the third view button and
                        // hides capture.
                        SelectedOrder.HasVoucher = true;
                        IsVisibleViewVoucher = true;
                        VoucherCount++;
                        SetUISecurity();
                    }
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                IsVisibleUploadingVoucher = false;
                await TrackErrorShowDialog(ex, AppResources.SYVELIAVoucherUploadError);
            }
        }

        public bool IsVisibleViewVoucher2
        {
            get => _isVisibleViewVoucher2;
            set
            {
                if (_isVisibleViewVoucher2 == value) return;
                _isVisibleViewVoucher2 = value;
                RaisePropertyChanged(() => IsVisibleViewVoucher2);
            }
        }
        public bool IsVisibleViewVoucher3
        {
            get => _isVisibleViewVoucher3;
            set
            {
                if (_isVisibleViewVoucher3 == value) return;
                _isVisibleViewVoucher3 = value;
                RaisePropertyChanged(() => IsVisibleViewVoucher3);
            }
        }

        /// <summary>
        /// Applies the role blocks in the order driver, depot, customer, admin. They are separate
        /// ifs, so a user with several roles gets every matching block, and the later block wins
        /// where two set the same flag. The reinstate and depot-reject reasons are shown for every
        /// role whenever their text is present.
        /// </summary>
        private void SetUISecurity()
        {
            if (!string.IsNullOrWhiteSpace(OrderDetail.ReinstateReason))
            {
                IsVisibleReinstateReason = true;
            }

            if (!string.IsNullOrWhiteSpace(OrderDetail.DepotRejectReason))
            {
                IsVisibleDepotRejectReason = true;
            }


            if (IsDriver)
            {
                IsVisibleVoucherLabel = false;
                IsVisibleCaptureVoucher = false;
                CanRequestOrderCancellation = false;
                CanCancelOrder = false;
                ShowCancellationReasons = false;
                ShowRequestCancellationReason = false;

                // A driver is asked to rate the attendant only on an order whose DriverId equals
                // ec.UserProfile.Id, whose AttendantRating is below 1 and which is issued or
                // beyond.
                if (SelectedOrder.DriverId != null && SelectedOrder.DriverId == ec.UserProfile.Id && OrderDetail.AttendantRating < 1 && OrderDetail.OrderIsIssuedOrAbove)
                {
                    ShowRating = true;
                    RatingMessage = "Please rate attendant " + SelectedOrder.IssuedBy;
                }
            }
            if (IsDepot)
            {
                IsVisibleIssuedAmount = false;
                IsVisibleOrderedAmount = false;
                IsVisibleViewInvoice = false;
                IsVisibleCustomerName = true;
                IsVisibleDirection = false;

                // Mirror of the driver prompt: the user whose id matches IssuedById is asked to
                // rate the driver while DriverRating is below 1 on an issued order.
                if (SelectedOrder.IssuedById != null && SelectedOrder.IssuedById == ec.UserProfile.Id && OrderDetail.DriverRating < 1 && OrderDetail.OrderIsIssuedOrAbove)
                {
                    ShowRating = true;
                    RatingMessage = "Please rate driver " + SelectedOrder.DriverName;
                }
                // Issuing is offered only for Fuel orders whose Status text is exactly "Approved".
                // This compares the status string, unlike the StatusId checks used elsewhere.
                if (OrderDetail.Status == "Approved" && SelectedOrder.OrderType == OrderTypeInternal.Fuel)
                {
                    CanIssueOrder = true;
                }


                if (OrderDetail.OrderIsApprovedOrAbove)
                {
                    IsVisibleQRCode = true;
                }

                // VoucherCaptureSettings runs only for orders that are issued or beyond, so the
                // voucher buttons keep their current state for earlier statuses.
                if (OrderDetail.OrderIsIssuedOrAbove)
                {
                    VoucherCaptureSettings();
                    IsVisibleVoucherLabel = true;
                    IsVisibleDateIssued = true;
                    IsVisibleLitresIssued = true;
                    IsVisibleDepotComment = true;
                }
            }
            if (IsCustomer)
            {
                // Customers see the ordered amount and directions but never capture. Their view
                // buttons are reset to false here and can only come back on through
                // VoucherCaptureSettings for issued orders.
                IsVisibleOrderedAmount = true;
                IsVisibleCaptureVoucher = false;
                IsVisibleViewVoucher = false;
                IsVisibleViewVoucher2 = false;
                IsVisibleViewVoucher3 = false;
                IsVisibleDirection = true;

                // When there is no requested reason text, customers still get the request reason
                // section.
                if (string.IsNullOrWhiteSpace(RequestCancellationReason))
                {
                    ShowRequestCancellationReason = true;
                }

                // A cancellation can be requested only for pending or approved orders, and only
                // when ec.UserProfile.Customer.CanCancelOrders is true.
                if ((OrderDetail.OrderIsPendingOrApproved) && ec.UserProfile.Customer.CanCancelOrders)
                {
                    CanRequestOrderCancellation = true;
                    ShowCancellationReasons = true;
                }
                if (OrderDetail.OrderIsApprovedOrAbove)
                {
                    IsVisibleQRCode = true;
                }

                if (OrderDetail.OrderIsIssuedOrAbove)
                {
                    IsVisibleIssuedAmount = true;
                    IsVisibleViewInvoice = true;
                    IsVisibleDateIssued = true;
                    IsVisibleLitresIssued = true;
                    IsVisibleVoucherLabel = true;
                    VoucherCaptureSettings();
                }
            }

            if (IsAdmin)
            {
                IsVisibleOrderedAmount = true;
                IsVisibleCustomerName = true;
                IsVisibleDirection = true;
                DepotSafeModeIsVisible = true;

                // Admins may cancel directly while the order is pending or approved, has a
                // cancellation request, or is in issued-depot-rejected mode. For a cancelled order
                // they only get the reason section.
                if (OrderDetail.OrderIsPendingOrApproved || OrderDetail.OrderIsRequestedCancellation || IssuedOrderRejectedMode)
                {
                    ShowRequestCancellationReason = true;
                    CanCancelOrder = true;
                    ShowCancellationReasons = true;
                }
                else if (OrderDetail.StatusId == (int)OrderStatus.CANCELED)
                {
                    ShowRequestCancellationReason = true;
                }

                if (OrderDetail.OrderIsApprovedOrAbove)
                {
                    IsVisibleQRCode = true;
                }


                if (OrderDetail.OrderIsIssuedOrAbove)
                {
                    IsVisibleIssuedAmount = true;
                    IsVisibleViewInvoice = true;
                    VoucherCaptureSettings();
                    IsVisibleVoucherLabel = true;
                    IsVisibleDateIssued = true;
                    IsVisibleLitresIssued = true;
                    IsVisibleDepotComment = true;
                }

            }
        }

        /// <summary>
        /// Maps VoucherCount to up to three view buttons. With 3 or more vouchers capture is
        /// hidden; below 3 it is shown to non-customers. For example, a count of 2 for a depot user
        /// shows view buttons 1 and 2 and the capture button. Buttons are only ever switched on
        /// here, never off.
        /// </summary>
        private void VoucherCaptureSettings()
        {
            if (VoucherCount >= 1)
                IsVisibleViewVoucher = true;
            if (VoucherCount >= 2)
                IsVisibleViewVoucher2 = true;


            if (VoucherCount >= 3)
            {
                IsVisibleViewVoucher3 = true;
                IsVisibleCaptureVoucher = false;
            }
            else
            {
                if (!IsCustomer)
                    IsVisibleCaptureVoucher = true;
            }

        }

        /// <summary>
        /// Progress&lt;double&gt; callback that divides the reported percentage by 100, so 45
        /// becomes 0.45. Progress&lt;T&gt; posts each report to the synchronization context
        /// captured when it was created.
        /// </summary>
        internal void ReportProgress(double value)
        {
            ProgressValue = value / 100;
        }
        /// <summary>
        /// Gets the QR code's download model by SelectedOrder.QRCodeId. Viewing passes that model's
        /// remote URL straight to the PDF page. Sharing first downloads the file to a local path
        /// with ResizeImage cleared, then shares that path.
        /// </summary>
        public async Task DownloadQRCodeAsync(bool shareQRCode)
        {
            IsBusy = true;
            var progressIndicator = new Progress<double>(ReportProgress);
            var cts = new System.Threading.CancellationTokenSource();

            try
            {
                // Set off before fetching, but the FileDownload setter turns it back on when the
                // returned URL is not empty, and the finally block always leaves it on.
                DownloadProgress = false;

                try
                {
                    try
                    {
                        FileDownload = await _orderService.DownloadQRCode(SelectedOrder.QRCodeId);
                    }
                    catch (Exception ex)
                    {
                        // Only one retry, and only if the user agrees. A second failure goes to
                        // the inner catch, which reports it with the QR code error message.
                        var retry = await HandleErrorRetryExecution(ex);

                        if (retry)
                        {
                            FileDownload = await _orderService.DownloadQRCode(SelectedOrder.QRCodeId);
                        }
                        else
                        {
                            IsBusy = false;
                            return;
                        }
                    }


                    if (!shareQRCode)
                    {
                        TrackEventButtonClick("VIEW_QRCODE");

                        var mod = new ViewPdfModel()
                        {
                            FilePath = FileDownload.URL,
                            PdfViewType = Models.PdfViewType.VIEW_QRCODE
                        };

                        // The navigation is queued on the main thread and not awaited, so IsBusy
                        // can be cleared before the PDF page appears.
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            await NavigationService.PushAsync<PdfWebViewModel>(mod);
                        });
                    }
                    else
                    {
                        TrackEventButtonClick("SHARE_QRCODE");

                        FileDownload.ResizeImage = false;

                        // The download reports through progressIndicator into ProgressValue and
                        // returns the local file path that ShareQRCodeAsync then shares.
                        string outputPath = await _downloadService.DownloadFileAsync(FileDownload, progressIndicator, cts.Token);

                        await ShareQRCodeAsync(outputPath);
                    }

                }
                catch (Exception ex)
                {
                    await TrackErrorShowDialog(ex, "There was an error downloading the QR Code!");
                }

                IsBusy = false;
            }
            catch (OperationCanceledException)
            {
                IsBusy = false;
            }
            finally
            {
                DownloadProgress = true;
            }
        }
        /// <summary>
        /// Follows the same retry and progress pattern as the QR code, but is keyed by
        /// SelectedOrder.Id, and the invoice is always downloaded to a local file before the PDF
        /// view opens it.
        /// </summary>
        public async Task DownloadInvoiceAsync()
        {
            TrackEventButtonClick("DOWNLOAD_INVOICE");
            IsBusy = true;
            var progressIndicator = new Progress<double>(ReportProgress);
            var cts = new System.Threading.CancellationTokenSource();
            try
            {
                DownloadProgress = false;

                try
                {
                    try
                    {
                        FileDownload = await _orderService.DownloadInvoice(SelectedOrder.Id);
                    }
                    catch (Exception ex)
                    {
                        var retry = await HandleErrorRetryExecution(ex);

                        if (retry)
                        {
                            FileDownload = await _orderService.DownloadInvoice(SelectedOrder.Id);
                        }
                        else
                        {
                            IsBusy = false;
                            return;
                        }
                    }


                    // Unlike viewing a QR code, the PDF page gets the local path returned here,
                    // not the remote URL.
                    string outputPath = await _downloadService.DownloadFileAsync(FileDownload, progressIndicator, cts.Token);


                    var mod = new ViewPdfModel
                    {
                        FilePath = outputPath,
                        PdfViewType = Models.PdfViewType.VIEW_INVOICE
                    };

                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await NavigationService.PushAsync<PdfWebViewModel>(mod);
                    });
                }
                catch (Exception ex)
                {
                    await TrackErrorShowDialog(ex, "There was an error downloading the invoice!");
                }

                IsBusy = false;
            }
            catch (OperationCanceledException)
            {
                IsBusy = false;
            }
            finally
            {
                DownloadProgress = true;
            }
        }

        /// <summary>
        /// Validates this view model with CancelOrderValidations. If it passes, it sends a
        /// cancellation request for the selected reason and returns to the order search. If it
        /// fails, it lists the validation failures, one per line.
        /// </summary>
        public async Task RequestOrderCancellationAsync()
        {
            try
            {
                IsBusy = true;
                ValidationResult result = _cancelOrderValidations.Validate(this);

                if (result.IsValid)
                {
                    // SelectedCancellationReason is read here, so this path needs a selected
                    // reason when validation passes. UserId comes from ec.UserProfile.Id, and
                    // OrderTypeId is the enum's integer value.
                    var cancelOrderRequest = new CancelOrderRequest()
                    {
                        OrderId = SelectedOrder.Id,
                        ReasonId = SelectedCancellationReason.Id,
                        UserId = ec.UserProfile.Id,
                        OrderTypeId = (int)SelectedOrder.OrderType
                    };

                    await _orderService.CancelOrderRequest(cancelOrderRequest);
                    await ShowSimpleDialog(NotificationType.Notification, "Your cancellation was submitted successfully.");
                    // Popping to the root and then pushing the search page leaves the order search
                    // on top of the root, replacing this details page.
                    await _navigationService.PopToRootAsync(true);
                    await NavigationService.PushAsync<OrderSearchViewModel>();
                }
                else
                {
                    // ValidationFailure's ToString gives the error message, so each failure's text
                    // lands on its own line.
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, result.Errors));
                }
                IsBusy = false;
            }
            catch (Syvelia.Mobile.Core.Services.ServiceException ex)
            {
                IsBusy = false;
                // A service error shows a dialog only when its action is SHOW_ERROR. HTTP 409 gets
                // the "already submitted" message, and other codes show the service's own message.
                if (ex.Action == ServiceExceptionActions.SHOW_ERROR)
                {
                    if (ex.HttpStatusCode == 409)
                    {
                        await ShowSimpleDialog(NotificationType.Warning, "A request to cancel this order has already been submitted.");
                    }
                    else
                    {
                        await ShowSimpleDialog(NotificationType.Warning, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, ex.Message);
            }
        }
        /// <summary>
        /// Resolves ec.TermsAndConditionsCancelOrderFileName to a platform path through the
        /// IFileService registered with DependencyService, then opens that path in the PDF view.
        /// </summary>
        public async Task ViewCancelOrderTermsAsync()
        {
            IsBusy = true;
            TrackEventButtonClick("CANCELORDER_TERMS_CONDITIONS");
            string pathToPDFDocument = Xamarin.Forms.DependencyService.Get<IFileService>().GetPlatformSpecificDocumentPath(ec.TermsAndConditionsCancelOrderFileName);

            var mod = new ViewPdfModel()
            {
                FilePath = pathToPDFDocument,
                PdfViewType = Models.PdfViewType.VIEW_CANCELLATION_TERMS_CONDITIONS
            };

            await NavigationService.PushAsync<PdfWebViewModel>(mod);

            IsBusy = false;
        }
        /// <summary>
        /// Shares a plain-text summary. Fuel orders use OrderDetail.Id and label the quantity as
        /// litres, while other order types use SelectedOrder.IdDisplay and label it as an amount.
        /// Either way, a Fill order shows "Fill" instead of a number.
        /// </summary>
        public async Task ShareDetailsAsync()
        {
            if (SelectedOrder.OrderType == OrderTypeInternal.Fuel)
            {
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = "SYVELIA NUMBER:" + OrderDetail.Id.ToString() + "\n" +
                    "ORDER NUMBER:" + OrderDetail.OrderNumber + "\n" +
                    "DEPOT:" + OrderDetail.DepotName + "\n" +
                    "VEHICLE:" + OrderDetail.TruckRegistrationNumber + "\n" +
                    "ORDERED LITRES:" + (OrderDetail.Fill ? "Fill" : OrderDetail.Litres.ToString()) + "\n" +
                    "DRIVER:" + OrderDetail.DriverName,
                    Title = "Order Details"
                });
            }
            else
            {
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = "SYVELIA NUMBER:" + SelectedOrder.IdDisplay + "\n" +
                    "ORDER NUMBER:" + OrderDetail.OrderNumber + "\n" +
                    "DEPOT:" + OrderDetail.DepotName + "\n" +
                    "VEHICLE:" + OrderDetail.TruckRegistrationNumber + "\n" +
                    "ORDERED AMOUNT:" + (OrderDetail.Fill ? "Fill" : OrderDetail.Litres.ToString()) + "\n" +
                    "DRIVER:" + OrderDetail.DriverName,
                    Title = "Order Details"
                });
            }
        }
        /// <summary>
        /// Opens the platform share sheet for a local file, here the QR code that
        /// DownloadQRCodeAsync saved.
        /// </summary>
        public async Task ShareQRCodeAsync(string filePath)
        {
            ShareFileRequest request = new ShareFileRequest()
            {
                File = new ShareFile(filePath),
                Title = "QR Code"
            };
            await Share.RequestAsync(request);
        }
        /// <summary>
        /// The reason is read from SelectedOrder, not from OrderDetail. A null or empty reason
        /// stops with a warning before any service call is made.
        /// </summary>
        public async Task ReinstateOrderAsync()
        {
            try
            {
                if (string.IsNullOrEmpty(SelectedOrder.ReinstateReason))
                {
                    await ShowSimpleDialog(NotificationType.Warning, "Reinstate Reason is required.");
                    return;
                }

                await _orderService.ReinstateOrder(SelectedOrder.Id, SelectedOrder.ReinstateReason);
                await ShowSimpleDialog(NotificationType.Notification, "Order has been Reinstated.");

                await _navigationService.PopToRootAsync(true);
                await NavigationService.PushAsync<OrderSearchViewModel>();
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "An error occurred cancelling order.");
            }
        }
        /// <summary>
        /// Same validation and request as RequestOrderCancellationAsync, but it calls CancelOrder
        /// to cancel at once, and every failure, service errors included, goes to the generic error
        /// dialog.
        /// </summary>
        public async Task CancelOrderAsync()
        {
            try
            {
                IsBusy = true;
                TrackEventButtonClick("CANCELORDER");
                ValidationResult result = _cancelOrderValidations.Validate(this);

                if (result.IsValid)
                {
                    var cancelOrderRequest = new CancelOrderRequest()
                    {
                        OrderId = SelectedOrder.Id,
                        ReasonId = SelectedCancellationReason.Id,
                        UserId = ec.UserProfile.Id,
                        OrderTypeId = (int)SelectedOrder.OrderType
                    };

                    await _orderService.CancelOrder(cancelOrderRequest);
                    await ShowSimpleDialog(NotificationType.Notification, "Order was sucessfully cancelled.");
                    await _navigationService.PopToRootAsync(true);
                    await NavigationService.PushAsync<OrderSearchViewModel>();
                }
                else
                {
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, result.Errors));
                }


                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "An error occurred cancelling order.");
            }

        }
        /// <summary>
        /// Parses the 1-based voucher position, fetches all voucher links for the order and picks
        /// one. For example, "3" with only two links returned shows the "being prepared" warning. A
        /// non-numeric argument makes int.Parse throw, which the outer catch reports.
        /// </summary>
        public async Task DownloadVoucherAsync(string vouchernumber)
        {

            try
            {
                TrackEventButtonClick("DOWNLOAD_VOUCHER");
                IsBusy = true;
                int vouchNum = int.Parse(vouchernumber);

                var items = new List<FileDownloadModel>();
                var file = new FileDownloadModel();
                try
                {
                    items = await _orderService.GetMultipleVoucherDownloadLinksCode(SelectedOrder.Id);

                    // The bounds check maps position n to index n - 1, so "1" reads items[0].
                    if (items.Count >= vouchNum)
                    {
                        file = items[vouchNum - 1];
                    }
                    else
                    {
                        await ShowSimpleDialog(NotificationType.Warning, "Voucher URL is being prepared,please try again in a few seconds.");
                        return;
                    }

                }
                catch (Exception ex)
                {
                    // On failure the user can retry once, and the retry repeats the same fetch and
                    // bounds check.
                    var retry = await HandleErrorRetryExecution(ex);

                    if (retry)
                    {
                        items = await _orderService.GetMultipleVoucherDownloadLinksCode(SelectedOrder.Id);

                        if (items.Count >= vouchNum)
                        {
                            file = items[vouchNum - 1];
                        }
                        else
                        {
                            await ShowSimpleDialog(NotificationType.Warning, "Voucher URL is being prepared,please try again in a few seconds.");
                            return;
                        }
                    }
                    else
                    {
                        IsBusy = false;
                        return;
                    }
                }

                // Links containing ".pdf" anywhere are downloaded to a local file with a random
                // GUID name, and that local path replaces file.URL. Any other link goes to the
                // viewer as a remote URL.
                if (file.URL.Contains(".pdf"))
                {
                    var client = new System.Net.Http.HttpClient();
                    var cts = new System.Threading.CancellationTokenSource();
                    // Only the headers are awaited here, to get the size from Content-Length; when
                    // the header is missing the size is -1.
                    var response = await client.GetAsync(file.URL, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cts.Token);
                    var progress = new Progress<double>(ReportProgress);
                    var temp = new FileDownloadModel
                    {
                        Size = response.Content.Headers.ContentLength ?? -1,
                        FileName = Guid.NewGuid().ToString() + ".pdf",
                        URL = file.URL
                    };

                    file.URL = await _downloadService.DownloadFileAsync(temp, progress, cts.Token);
                }

                var mod = new ViewPdfModel()
                {
                    FilePath = file.URL,
                    PdfViewType = Models.PdfViewType.VIEW_VOUCHER
                };

                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await NavigationService.PushAsync<PdfWebViewModel>(mod);
                });


                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "An error occurred downloading voucher.");
            }
        }
        /// <summary>
        /// Gallery version of the camera upload in CaptureVoucherAsync. A null stream means the
        /// pick was abandoned. Success marks the order, increments VoucherCount and reruns
        /// SetUISecurity, and the finally block hides the uploading indicator on every exit.
        /// </summary>
        public async Task UploadVoucherAsync()
        {
            try
            {


                TrackEventButtonClick("UPLOAD_VOUCHER");
                IsBusy = true;
                IsVisibleUploadingVoucher = true;
                MemoryStream ret = await _orderService.UploadVoucher(OrderDetail.Id, MediaMode.GALLERY_UPLOAD);

                if (ret == null)
                {
                    await ShowSimpleDialog(NotificationType.Notification, "Event has been aborted.");
                }
                else
                {
                    VoucherStream = ImageSource.FromStream(() =>
                    {
                        return ret;
                    });

                    await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAVoucherUploadSuccess);
                    SelectedOrder.HasVoucher = true;
                    IsVisibleViewVoucher = true;
                    VoucherCount++;
                    SetUISecurity();
                }



                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await TrackErrorShowDialog(ex, AppResources.SYVELIAVoucherUploadError);
            }
            finally
            {
                IsVisibleUploadingVoucher = false;
            }
        }
        /// <summary>
        /// Set from the number of voucher links in InitializeAsync and OnApearingAsync, and
        /// incremented after each successful upload.
        /// </summary>
        public int VoucherCount
        {
            get => _voucherCount;
            set
            {
                if (_voucherCount == value) return;
                _voucherCount = value;
                RaisePropertyChanged(() => VoucherCount);
            }
        }
        /// <summary>
        /// Sends the current Rating for SelectedOrder.Id. A false result skips the success dialog,
        /// but the page still returns to the order search, with PopToRootAsync called with false.
        /// </summary>
        public async Task RateOrderAsync()
        {
            try
            {
                IsBusy = true;
                var result = await _orderService.RateOrder(SelectedOrder.Id, Rating);
                if (result)
                {
                    await ShowSimpleDialog(NotificationType.Success, "Successfully rated.");
                }
                await NavigationService.PopToRootAsync(false);
                await NavigationService.PushAsync<OrderSearchViewModel>();
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "An error occurred rating order.");
            }

        }

        /// <summary>
        /// Passes both the loaded order and the search row to the issue page in an
        /// OrderNavigationModel, the same type that InitializeAsync accepts.
        /// </summary>
        public async Task IssueOrderAsync()
        {
            IsBusy = true;
            TrackEventButtonClick("ISSUE_ORDER");
            var nav = new OrderNavigationModel();

            nav.OrderModel = OrderDetail;
            nav.OrderItemModel = SelectedOrder;

            await NavigationService.PushAsync<IssueOrderViewModel>(nav);

            IsBusy = false;
        }
        /// <summary>
        /// Backing field for CostLabel; Environment.NewLine puts the two words on separate lines.
        /// </summary>
        private string _costLabel = "Estimated" + Environment.NewLine + "Cost";

        /// <summary>
        /// Stores the injected dependencies; the order itself arrives later through InitializeAsync
        /// and OnApearingAsync.
        /// </summary>
        public OrderDetailsViewModel(IOrderService orderService, IDownloadService downloadService, CancelOrderValidations validation, INavigationService nav)
        {
            _orderService = orderService;
            _downloadService = downloadService;
            _cancelOrderValidations = validation;
            _navigationService = nav;
        }

        /// <summary>
        /// Does nothing unless there is a selected order with a non-zero Id. It loads cancellation
        /// reasons once for non-drivers, loads the order only while it has not been loaded yet, and
        /// ends by applying SetUISecurity.
        /// </summary>
        public async Task OnApearingAsync()
        {
            try
            {

                TrackEventPageViews("ORDER_DETAIL");
                if (SelectedOrder != null && SelectedOrder.Id != 0)
                {
                    IsBusy = true;

                    if (CancellationReasons == null)
                    {
                        if (!IsDriver)
                        {
                            CancellationReasons = await _orderService.GetCancelationReasons();
                        }
                    }

                    try
                    {
                        // OrderDetail's getter never returns null, so the branch depends on Id: a
                        // model whose Id is 0 counts as not loaded, and a loaded order leads to
                        // the voucher recount instead.
                        if (OrderDetail == null || OrderDetail?.Id == 0)
                        {
                            OrderDetail = await _orderService.GetOrder(SelectedOrder.Id, SelectedOrder.OrderType, SelectedOrder.Category);

                            // The pin-verified caption and flag are set only for orders that are
                            // issued or beyond, and cleared for every other status.
                            if (OrderDetail.OrderIsIssuedOrAbove)
                            {
                                PinVerifiedDisplayText = "Pin Verified:";
                                OrderDetail.PinVerifiedVisible = true;
                            }
                            else
                            {
                                PinVerifiedDisplayText = string.Empty;
                                OrderDetail.PinVerifiedVisible = false ;
                            }


                        }
                        else
                        {
                            // Back on the page, e.g. from the camera page: the stored vouchers are
                            // counted again so SetUISecurity shows their view buttons.
                            VoucherCount = (await _orderService.GetMultipleVoucherDownloadLinksCode(SelectedOrder.Id)).Count;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed load can be retried once. If the user declines, the method
                        // returns without running SetUISecurity.
                        var retry = await HandleErrorRetryExecution(ex);

                        if (retry)
                        {
                            OrderDetail = await _orderService.GetOrder(SelectedOrder.Id, SelectedOrder.OrderType, SelectedOrder.Category);
                        }
                        else
                        {
                            IsBusy = false;
                            return;
                        }
                    }
                    SetUISecurity();
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }


        /// <summary>
        /// Accepts either a search row or an OrderNavigationModel that carries one; any other
        /// navigation data leaves SelectedOrder as it was. If SelectedOrder is still null, reading
        /// Status throws and the catch shows the load-error dialog. The voucher count is loaded
        /// here so VoucherCaptureSettings can use it.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {

                if (navigationData is OrderSearchItemsModel)
                {
                    SelectedOrder = (OrderSearchItemsModel)navigationData;
                }
                else if (navigationData is OrderNavigationModel)
                {
                    OrderNavigationModel nav = (OrderNavigationModel)navigationData;
                    SelectedOrder = nav.OrderItemModel;
                }

                // Status is upper-cased before comparing, so any casing of "IssuedDepotRejected"
                // turns on the rejected mode, and only for admins.
                if (SelectedOrder.Status.ToUpper() == "ISSUEDDEPOTREJECTED" && IsAdmin)
                {
                    IssuedOrderRejectedMode = true;
                }

                var voucherLinks = await _orderService.GetMultipleVoucherDownloadLinksCode(SelectedOrder.Id);
                VoucherCount = voucherLinks.Count();
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }

        }
    }
}
