/*
 * Drives the screen where a depot user issues, approves or rejects a fuel order and attaches
 * voucher images to it. InitializeAsync takes the order from the navigation data, counts the
 * voucher download links the order service returns, and loads the drivers and attendants; in
 * approve mode it also refills the issue form from the stored order. SetUISecurity turns that
 * voucher count into visibility flags for up to three view buttons and the capture button. Uploads
 * and refreshes in OnApearingAsync change the count and reapply those flags. IssueOrderAsync
 * validates the form in IssueOrder and then sends an issue, approval or rejection to the service
 * before navigating away.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels.Base;
using Plugin.Media;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Bindable view model: each property setter raises a change notification only when the new
    /// value differs from the stored one, so assigning an equal value does nothing.
    /// </summary>
    public class IssueOrderViewModel : ViewModelBase
    {
        readonly IOrderService _orderService;
        readonly IDownloadService _downloadService;
        OrderModel _orderDetail;
        IssueOrderModel _issueOrder;
        readonly IssueOrderValidations _validations;
        /// <summary>
        /// Comes from the navigation data and is passed on to the order details page after an issue
        /// with a driver pin, once its issued-by fields have been filled in.
        /// </summary>
        public OrderSearchItemsModel OrderItemModel { get; set; }
        ImageSource _voucherStream;
        /// <summary>
        /// Starts true, so downloading is allowed until a FileDownload with an empty URL turns it
        /// off.
        /// </summary>
        bool _canDownload = true;

        /// <summary>
        /// A page view is tracked here and again in InitializeAsync and OnApearingAsync, so one
        /// visit can record it more than once.
        /// </summary>
        public IssueOrderViewModel(IOrderService orderService, IDownloadService downloadService, IssueOrderValidations validations)
        {
            TrackEventPageViews("ISSUE_ORDER");
            _orderService = orderService;
            _downloadService = downloadService;
            _validations = validations;
        }

        /// <summary>
        /// Each read builds a new Command. The parameter is the action: "approve", "reject", or
        /// null for a plain issue.
        /// </summary>
        public ICommand IssueOrderCommand { get => new Command(async (x) => await IssueOrderAsync(x)); }
        public ICommand CaptureVoucherCommand { get => new Command(async () => await CaptureVoucherAsync()); }
        public ICommand UploadVoucherCommand { get => new Command(async () => await UploadVoucherAsync()); }
        /// <summary>
        /// The string parameter is a 1-based voucher position, so "1" selects the first download
        /// link.
        /// </summary>
        public ICommand DownloadVoucherCommand { get => new Command<string>(async (voucherNumber) => await DownloadVoucherAsync(voucherNumber)); }
        /// <summary>
        /// Fetches all voucher links for the order and opens the requested one in the PDF viewer.
        /// For vouchernumber "2" and three links it uses index 1. With only one link it shows the
        /// "being prepared" warning and stops.
        /// </summary>
        public async Task DownloadVoucherAsync(string vouchernumber)
        {
            try
            {
                TrackEventButtonClick("DOWNLOAD_VOUCHER");
                IsBusy = true;
                // Text that is not a number makes int.Parse throw, and the outer catch reports
                // that through TrackErrorShowDialog.
                int vouchNum = int.Parse(vouchernumber);
                List<FileDownloadModel> fileDownloadsList = new List<FileDownloadModel>();
                FileDownloadModel fileDownload = new FileDownloadModel();
                try
                {
                    fileDownloadsList = await _orderService.GetMultipleVoucherDownloadLinksCode(OrderDetail.Id);
                    // Count >= vouchNum keeps vouchNum - 1 inside the list. A shorter list means
                    // the service has not produced that link yet.
                    if (fileDownloadsList.Count >= vouchNum) { fileDownload = fileDownloadsList[vouchNum - 1]; }
                    else
                    {
                        await ShowSimpleDialog(NotificationType.Warning, "Voucher URL is being prepared,please try again in a few seconds.");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // HandleErrorRetryExecution decides whether to try the fetch again. The retry
                    // runs once, and if it also throws, the error goes to the outer catch.
                    if (await HandleErrorRetryExecution(ex))
                    {
                        fileDownloadsList = await _orderService.GetMultipleVoucherDownloadLinksCode(OrderDetail.Id);
                        if (fileDownloadsList.Count >= vouchNum) { fileDownload = fileDownloadsList[vouchNum - 1]; }
                        else
                        {
                            await ShowSimpleDialog(NotificationType.Warning, "Voucher URL is being prepared,please try again in a few seconds.");
                            return;
                        }
                    }
                    else
                    {
                        // Clears the busy state when no retry is made, because the code after this
                        // point is skipped.
                        IsBusy = false;
                        return;
                    }

                }

                ViewPdfModel mod = new ViewPdfModel() { FilePath = fileDownload.URL,PdfViewType = PdfViewType.VIEW_VOUCHER };
                // Navigation is posted to the main thread and not awaited, so IsBusy is cleared on
                // the next line before the viewer page has been pushed.
                MainThread.BeginInvokeOnMainThread(async () => await NavigationService.PushAsync<PdfWebViewModel>(mod));
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "An error occurred downloading voucher.");
            }
        }

        /// <summary>
        /// Computed from OrderDetail.Fill each time it is read: red for fill orders, dark grey for
        /// all others.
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
        double _progressValue;
        public double ProgressValue
        {
            get { return _progressValue; }
            set
            {
                if (_progressValue != value)
                {
                    _progressValue = value;
                    RaisePropertyChanged(() => ProgressValue);
                }
            }
        }



        bool _isVisibleCaptureVoucher;
        public bool IsVisibleCaptureVoucher
        {
            get { return _isVisibleCaptureVoucher; }
            set
            {
                if (_isVisibleCaptureVoucher != value)
                {
                    _isVisibleCaptureVoucher = value;
                    RaisePropertyChanged(() => IsVisibleCaptureVoucher);
                }
            }
        }
        /// <summary>
        /// Set from outside or worked out by the FileDownload setter.
        /// </summary>
        public bool CanDownload
        {
            get { return _canDownload; }
            set
            {
                if (_canDownload != value)
                {
                    _canDownload = value;
                    RaisePropertyChanged(() => CanDownload);
                }
            }
        }
        FileDownloadModel _fileDownload;
        /// <summary>
        /// Besides raising its own notification, the setter sets CanDownload from the URL: an empty
        /// or null URL gives false, any other text gives true.
        /// </summary>
        public FileDownloadModel FileDownload
        {
            get { return _fileDownload; }
            set
            {
                if (_fileDownload != value)
                {
                    _fileDownload = value;
                    RaisePropertyChanged(() => FileDownload);
                    if (string.IsNullOrEmpty(FileDownload.URL))
                    {
                        CanDownload = false;
                    }
                    else
                    {
                        CanDownload = true;
                    }
                }
            }
        }

        /// <summary>
        /// SetUISecurity turns this on once VoucherCount reaches 1. In this class it is only ever
        /// set to true.
        /// </summary>
        bool _isVisibleViewVoucher;
        public bool IsVisibleViewVoucher
        {
            get { return _isVisibleViewVoucher; }
            set
            {
                if (_isVisibleViewVoucher != value)
                {
                    _isVisibleViewVoucher = value;
                    RaisePropertyChanged(() => IsVisibleViewVoucher);
                }
            }
        }
        /// <summary>
        /// Turned on by SetUISecurity once VoucherCount reaches 2.
        /// </summary>
        bool _isVisibleViewVoucher2;
        public bool IsVisibleViewVoucher2
        {
            get { return _isVisibleViewVoucher2; }
            set
            {
                if (_isVisibleViewVoucher2 != value)
                {
                    _isVisibleViewVoucher2 = value;
                    RaisePropertyChanged(() => IsVisibleViewVoucher2);
                }
            }
        }
        /// <summary>
        /// Turned on by SetUISecurity once VoucherCount reaches 3. At that count the capture button
        /// is also hidden.
        /// </summary>
        bool _isVisibleViewVoucher3;
        public bool IsVisibleViewVoucher3
        {
            get { return _isVisibleViewVoucher3; }
            set
            {
                if (_isVisibleViewVoucher3 != value)
                {
                    _isVisibleViewVoucher3 = value;
                    RaisePropertyChanged(() => IsVisibleViewVoucher3);
                }
            }
        }


        /// <summary>
        /// Screen title. InitializeAsync changes it to "Approve/Reject Order" when the order is in
        /// approve mode.
        /// </summary>
        string _issueOperation = "Issue Order";
        public string IssueOperation
        {
            get { return _issueOperation; }
            set
            {
                if (_issueOperation != value)
                {
                    _issueOperation = value;
                    RaisePropertyChanged(() => IssueOperation);
                }
            }
        }
        bool _isReplacementOrder;
        public bool IsReplacementOrder
        {
            get { return _isReplacementOrder; }
            set
            {
                if (_isReplacementOrder != value)
                {
                    _isReplacementOrder = value;
                    RaisePropertyChanged(() => IsReplacementOrder);
                }
            }
        }

        /// <summary>
        /// Shown only while the camera upload in CaptureVoucherAsync is running, and hidden again
        /// on success, abort or exception.
        /// </summary>
        bool _isVisibleUploadingVoucher;
        public bool IsVisibleUploadingVoucher
        {
            get { return _isVisibleUploadingVoucher; }
            set
            {
                if (_isVisibleUploadingVoucher != value)
                {
                    _isVisibleUploadingVoucher = value;
                    RaisePropertyChanged(() => IsVisibleUploadingVoucher);
                }
            }
        }

        /// <summary>
        /// Starts as the number of download links from the service. Each successful upload adds one
        /// without fetching again, and OnApearingAsync replaces it with a fresh count.
        /// </summary>
        int _voucherCount;
        public int VoucherCount
        {
            get { return _voucherCount; }
            set
            {
                if (_voucherCount != value)
                {
                    _voucherCount = value;
                    RaisePropertyChanged(() => VoucherCount);
                }
            }
        }
        /// <summary>
        /// Preview of the last uploaded voucher, built from the MemoryStream the service returns.
        /// </summary>
        public ImageSource VoucherStream
        {
            get { return _voucherStream; }
            set
            {
                if (_voucherStream != value)
                {
                    _voucherStream = value;
                    RaisePropertyChanged(() => VoucherStream);

                }
            }
        }
        /// <summary>
        /// The getter creates an empty OrderModel on first read, so callers never get null. The
        /// setter copies the new order's Id into IssueOrder.OrderId, and the reject path in
        /// IssueOrderAsync sends that value.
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
                if (_orderDetail != value)
                {
                    _orderDetail = value;
                    IssueOrder.OrderId = _orderDetail.Id;
                    RaisePropertyChanged(() => OrderDetail);
                    RaisePropertyChanged(() => OrderDetail.DepotComment);

                }
            }
        }

        /// <summary>
        /// Created on first read so the form can bind before an order is loaded. The setter also
        /// raises a notification for LitresIssuedProxy so the litres field refreshes when the whole
        /// model is replaced.
        /// </summary>
        public IssueOrderModel IssueOrder
        {
            get
            {

                if (_issueOrder == null)
                {
                    _issueOrder = new IssueOrderModel();
                }
                return _issueOrder;
            }
            set
            {
                if (_issueOrder != value)
                {
                    _issueOrder = value;
                    RaisePropertyChanged(() => IssueOrder);
                    RaisePropertyChanged(() => IssueOrder.LitresIssuedProxy);
                }
            }
        }

        DriverAttenandantModel _driversAttendants;
        /// <summary>
        /// Holds the Drivers and Attendants lists that InitializeAsync loads. The selection lookups
        /// search these lists.
        /// </summary>
        public DriverAttenandantModel DriversAttendants
        {

            get
            {
                if (_driversAttendants == null)
                {
                    _driversAttendants = new DriverAttenandantModel();
                }
                return _driversAttendants;
            }
            set
            {
                if (_driversAttendants != value)
                {
                    _driversAttendants = value;
                    RaisePropertyChanged(() => DriversAttendants);
                }
            }
        }
        DriverAttendantItem _selectedDriver;
        /// <summary>
        /// When no value is set, a blank item with Id 0 is created, and IssueOrderAsync treats Id 0
        /// as "no driver chosen". If FirstOrDefault finds no match and assigns null, the next read
        /// again gives a blank item.
        /// </summary>
        public DriverAttendantItem SelectedDriver
        {
            get
            {
                if (_selectedDriver == null)
                {
                    _selectedDriver = new DriverAttendantItem();
                }
                return _selectedDriver;
            }
            set
            {
                if (_selectedDriver != value)
                {
                    _selectedDriver = value;
                    RaisePropertyChanged(() => SelectedDriver);
                }
            }
        }

        bool _isVisibleReinstateReason;
        /// <summary>
        /// Turned on by SetUISecurity when the order has a non-empty ReinstateReason.
        /// </summary>
        public bool IsVisibleReinstateReason
        {
            get { return _isVisibleReinstateReason; }
            set
            {
                if (_isVisibleReinstateReason != value)
                {
                    _isVisibleReinstateReason = value;
                    RaisePropertyChanged(() => IsVisibleReinstateReason);
                }
            }
        }
        DriverAttendantItem _selectedAttendant;
        /// <summary>
        /// Same blank-item rule as SelectedDriver: Id 0 means no attendant has been chosen.
        /// </summary>
        public DriverAttendantItem SelectedAttendant
        {
            get
            {
                if (_selectedAttendant == null)
                {
                    _selectedAttendant = new DriverAttendantItem();
                }
                return _selectedAttendant;
            }
            set
            {
                if (_selectedAttendant != value)
                {
                    _selectedAttendant = value;
                    RaisePropertyChanged(() => SelectedAttendant);
                }
            }
        }
        /// <summary>
        /// Collects validator errors and local rule errors, and shows them all in one warning. When
        /// there are none, it fills in the driver, attendant and approval fields and calls the
        /// service: IssueOrder for a plain issue or approval, RejectPreIssuedOrder for a rejection.
        /// It then shows the result and navigates.
        /// </summary>
        public async Task IssueOrderAsync(object action)
        {
            try
            {
                TrackEventButtonClick("ISSUE_ORDER");
                // A null parameter becomes "", which later code reads as a plain issue.
                string actionToTake = action == null ? "" : action.ToString();
                bool issuedWithPin = false;
                var response = await _validations.ValidateAsync(this);
                string responseMessage = string.Empty;
                // A pin without a matching selection is an error, and so is a reject without a
                // reason. Each adds a line to responseMessage, so one warning can list several
                // problems.
                if (IssueOrder.AttendantPin != null && SelectedAttendant.Id == 0)
                {
                    responseMessage += "Attendant selection is required when you provide a attendant pin.\n";
                }
                if (IssueOrder.DriverPin != null && SelectedDriver.Id == 0)
                {
                    responseMessage += "Driver selection is required when you provide a driver pin.\n";
                }
                if (actionToTake == "reject" && string.IsNullOrWhiteSpace(IssueOrder.RejectionReason))
                {
                    responseMessage += "Rejection reason is required when rejecting order.\n";
                }
                // Proceeds only when the injected validator passes and no local rule added a
                // message.
                if (response.IsValid && string.IsNullOrEmpty(responseMessage))
                {
                    if (!OrderDetail.Fill)
                    {
                        // Over-issue rule, skipped for fill orders. For example, 100 litres
                        // ordered and 120 issued with an empty depot comment stops the issue and
                        // shows a warning.
                        if (IssueOrder.LitresIssued > (double)OrderDetail.Litres && string.IsNullOrWhiteSpace(IssueOrder.DepotComment))
                        {
                            await ShowSimpleDialog(NotificationType.Warning, "Comment is required when issued litres are more than ordered litres.");
                            return;
                        }
                    }
                    // Only a real selection (non-zero Id) overwrites the ids in IssueOrder, so ids
                    // already stored there stay when nothing is selected.
                    if (SelectedDriver.Id != 0)
                    {
                        IssueOrder.DriverId = SelectedDriver.Id;
                    }
                    if (SelectedAttendant.Id != 0)
                    {
                        IssueOrder.AttendantId = SelectedAttendant.Id;
                    }
                    // Approval is set only for approve or reject. A plain issue leaves whatever
                    // value IssueOrder already holds.
                    if (actionToTake.ToLower() == "approve")
                    {
                        IssueOrder.Approval = true;
                    }
                    else if (actionToTake.ToLower() == "reject")
                    {
                        IssueOrder.Approval = false;
                    }

                    IsBusy = true;
                    string successMessage = AppResources.SYVELIAOrderIssueSuccess;
                    // Any action except "reject", including an unknown string, goes through
                    // _orderService.IssueOrder.
                    if (actionToTake.ToLower() != "reject")
                    {
                        await _orderService.IssueOrder(IssueOrder);
                        if (actionToTake == "approve")
                        {
                            successMessage = "Successfully approved issue order.";
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(actionToTake))
                            {
                                // Counts as an issue with a pin only for a plain issue (empty
                                // action) that has a driver pin and an order that is not in
                                // approve mode. Only that case asks the user to rate the driver.
                                if (IssueOrder.DriverPin != null && !OrderDetail.ApproveIssuedOrderMode)
                                {
                                    issuedWithPin = true;
                                    successMessage = "Successfully approved issue order.Please rate the Driver.";
                                }
                            }
                        }
                    }
                    else
                    {
                        await _orderService.RejectPreIssuedOrder(IssueOrder.OrderId, IssueOrder.RejectionReason);
                        successMessage = "Successfully rejected issue order.";
                    }
                    await ShowSimpleDialog(NotificationType.Success, successMessage);
                    if (issuedWithPin)
                    {
                        // Clears the stack first, so going back from the details page leads to the
                        // root and not to this form.
                        await NavigationService.PopToRootAsync(false);

                        // Marks the order item as issued by the current user profile before it is
                        // passed to the order details page.
                        OrderItemModel.IssuedById = ec.UserProfile.Id;
                        OrderItemModel.IssuedBy = ec.UserProfile.FirstName;

                        OrderNavigationModel nav = new OrderNavigationModel()
                        {
                            OrderItemModel = OrderItemModel,
                            OrderModel = OrderDetail
                        };
                        await NavigationService.PushAsync<OrderDetailsViewModel>(nav);
                    }
                    else
                    {
                        // Every outcome other than an issue with a pin returns to the root and
                        // opens the order search page.
                        await NavigationService.PopToRootAsync(false);
                        await NavigationService.PushAsync<OrderSearchViewModel>();
                    }
                    IsBusy = false;
                }
                else
                {
                    // Validator errors are appended after any local rule messages, one per line.
                    foreach (var item in response.Errors)
                    {
                        responseMessage += item.ErrorMessage + "\n";
                    }
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, responseMessage));

                }
            }
            catch (Exception ex)
            {
                // Searches the full exception text for the markers "Driver Pin" and "Attendant
                // Pin" and shows a short message for each one found. Any other failure uses the
                // general issue error dialog.
                string errorMessage = ex.ToString();
                string customErrorMessage = string.Empty;
                if (errorMessage.Contains("Driver Pin"))
                {
                    customErrorMessage += "Driver pin is invalid.\n";
                }
                if (errorMessage.Contains("Attendant Pin"))
                {
                    customErrorMessage += "Attendant pin is invalid.\n";
                }
                if (!string.IsNullOrEmpty(customErrorMessage))
                {
                    await ShowSimpleDialog(NotificationType.Error, customErrorMessage);
                }
                else
                {
                    await TrackErrorShowDialog(ex, AppResources.SYVELIAOrderIssueError);
                }
            }
        }
        /// <summary>
        /// navigationData must be an OrderNavigationModel. Any other type throws on the cast, and
        /// the catch shows the screen load error. The cast is followed by setting the order and the
        /// item model, counting voucher links, applying the visibility rules and loading drivers
        /// and attendants.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                TrackEventPageViews("ISSUE_ORDER");
                if (OrderDetail == null)
                {
                    await ShowSimpleDialog(NotificationType.Error, AppResources.SYVELIAGeneralScreenLoadError);
                }
                else
                {
                    OrderNavigationModel nav = (OrderNavigationModel)navigationData;
                    // Setting OrderDetail here also copies its Id into IssueOrder.OrderId.
                    OrderDetail = nav.OrderModel;
                    OrderItemModel = nav.OrderItemModel;
                    // Only the number of links is kept here. DownloadVoucherAsync fetches the list
                    // again when a voucher is opened.
                    var fileDownloadsList = await _orderService.GetMultipleVoucherDownloadLinksCode(OrderDetail.Id);
                    VoucherCount = fileDownloadsList.Count();
                    SetUISecurity();
                }
                DriversAttendants = await _orderService.GetIssueDriversAttendants(OrderDetail.Id, true);
                if (OrderDetail.DriverId != null)
                {
                    // Preselects the order's assigned driver. If the id is not in the list, null
                    // is assigned and the getter falls back to a blank item.
                    SelectedDriver = DriversAttendants.Drivers.FirstOrDefault(t => t.Id == OrderDetail.DriverId);
                }
                // In approve mode the form is rebuilt from values already stored on the order so
                // the reviewer sees them. A null or zero opening or closing litres value becomes
                // an empty field, a missing odometer reading becomes "", and a missing issue date
                // becomes DateTime.MinValue.
                if (OrderDetail.ApproveIssuedOrderMode)
                {
                    IssueOperation = "Approve/Reject Order";
                    var issueOrder = new IssueOrderModel()
                    {
                        LitresIssuedProxy = OrderDetail.LitresIssued.ToString(),
                        VoucherNumber = OrderDetail.VoucherNumber,
                        OdReadingProxy = OrderDetail.OdometerReading != null ? OrderDetail.OdometerReading.ToString() : "",
                        IssueDate = OrderDetail.DateIssued != null ? OrderDetail.DateIssued.Value : DateTime.MinValue,
                        OrderId = OrderDetail.Id,
                        OpeningLitersProxy = OrderDetail.OpeningLitres != null && OrderDetail.OpeningLitres != 0 ? OrderDetail.OpeningLitres.ToString() : "",
                        ClosingLitersProxy = OrderDetail.ClosingLitres != null && OrderDetail.ClosingLitres != 0 ? OrderDetail.ClosingLitres.ToString() : "",
                        DepotComment = OrderDetail.DepotComment
                    };
                    if (OrderDetail.DriverId != null && OrderDetail.DriverId != 0)
                    {
                        SelectedDriver = DriversAttendants.Drivers.FirstOrDefault(t => t.Id == OrderDetail.DriverId);
                    }
                    if (OrderDetail.AttendantId != null && OrderDetail.AttendantId != 0)
                    {
                        SelectedAttendant = DriversAttendants.Attendants.FirstOrDefault(t => t.Id == OrderDetail.AttendantId);
                    }
                    // Assigned after the selections, replacing the whole model and raising
                    // notifications for it and LitresIssuedProxy.
                    IssueOrder = issueOrder;
                }
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }
        /// <summary>
        /// Maps VoucherCount to button visibility. With 2 vouchers, view buttons 1 and 2 and the
        /// capture button are shown. With 3 or more, all three view buttons are shown and capture
        /// is hidden. It also flags replacement orders (ReplacedOrderId not 0) and orders with a
        /// reinstate reason.
        /// </summary>
        private void SetUISecurity()
        {
            if (VoucherCount >= 1)
            {
                IsVisibleViewVoucher = true;
            }
            if (VoucherCount >= 2)
            {
                IsVisibleViewVoucher2 = true;
            }
            if (VoucherCount >= 3)
            {
                IsVisibleViewVoucher3 = true;
                IsVisibleCaptureVoucher = false;
            }
            else
            {
                IsVisibleCaptureVoucher = true;
            }
            if (OrderDetail.ReplacedOrderId != 0)
            {
                IsReplacementOrder = true;
            }
            if (!string.IsNullOrEmpty(OrderDetail.ReinstateReason))
            {
                IsVisibleReinstateReason = true;
            }
        }
        /// <summary>
        /// Runs when the page reappears, for example after returning from the camera page. It
        /// recounts vouchers from the service, reapplies the visibility rules and runs
        /// IssueOrder.VarianceCalculation.
        /// </summary>
        public async Task OnApearingAsync()
        {
            try
            {
                TrackEventPageViews("ISSUE_ORDER");
                VoucherCount = (await _orderService.GetMultipleVoucherDownloadLinksCode(OrderDetail.Id)).Count();
                SetUISecurity();
                IssueOrder.VarianceCalculation();
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }
        /// <summary>
        /// Device models listed in ec.CustomCameraDevices go to the camera page with the order Id,
        /// after a check that a camera is present. Other devices upload through the service in
        /// camera mode. A null stream means the user aborted, and a stream means the upload worked.
        /// </summary>
        public async Task CaptureVoucherAsync()
        {
            try
            {
                TrackEventButtonClick("CAPTURE_VOUCHER");
                if (ec.CustomCameraDevices.Contains(DeviceInfo.Model))
                {
                    await CrossMedia.Current.Initialize();
                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        await ShowSimpleDialog(NotificationType.Warning, "Camera not available.");
                        return;
                    }
                    await NavigationService.PushAsync<CameraViewModel>(OrderDetail.Id);
                }
                else
                {
                    IsVisibleUploadingVoucher = true;
                    IsBusy = true;
                    MemoryStream result = await _orderService.UploadVoucher(OrderDetail.Id, MediaMode.CAMERA_UPLOAD);
                    IsVisibleUploadingVoucher = false;
                    if (result == null)
                    {
                        await ShowSimpleDialog(NotificationType.Notification, "Event has been aborted.");
                    }
                    else
                    {
                        // The factory returns the same MemoryStream instance each time the image
                        // source reads it.
                        VoucherStream = ImageSource.FromStream(() => { return result; });
                        await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAVoucherUploadSuccess);
                        OrderDetail.HasVoucher = true;
                        // Adds one to the local count and reapplies the flags, so a third upload
                        // hides the capture button without asking the service again.
                        VoucherCount += 1;
                        SetUISecurity();
                    }
                    IsBusy = false;
                }

            }
            catch (Exception ex)
            {
                // Hides the upload indicator so it does not stay on screen after a failure.
                IsVisibleUploadingVoucher = false;
                await TrackErrorShowDialog(ex, AppResources.SYVELIAVoucherCaptureError);
            }
        }
        /// <summary>
        /// Uploads a voucher picked from the gallery. It follows the camera path, except that a
        /// null stream is reported as an upload error and not as an abort.
        /// </summary>
        public async Task UploadVoucherAsync()
        {
            try
            {
                TrackEventButtonClick("UPLOAD_VOUCER");
                IsBusy = true;
                MemoryStream result = await _orderService.UploadVoucher(OrderDetail.Id, MediaMode.GALLERY_UPLOAD);
                if (result == null)
                {
                    await ShowSimpleDialog(NotificationType.Error, AppResources.SYVELIAVoucherUploadError);
                }
                else
                {
                    VoucherStream = ImageSource.FromStream(() => { return result; });
                    await ShowSimpleDialog(NotificationType.Success, AppResources.SYVELIAVoucherUploadSuccess);
                    OrderDetail.HasVoucher = true;
                    VoucherCount += 1;
                    SetUISecurity();
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                // Clears the busy state before the error dialog so the screen is not left locked.
                IsBusy = false;
                await TrackErrorShowDialog(ex, AppResources.SYVELIAVoucherUploadError);
            }
        }
    }
}
