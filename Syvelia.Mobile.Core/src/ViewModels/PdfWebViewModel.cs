/*
 * Drives a document viewer page that InitializeAsync configures from a ViewPdfModel. Its
 * PdfViewType picks one of three outputs: a PDF viewer fed a MemoryStream of the file bytes, a web
 * view pointed at a URL or asset path, or an HtmlWebViewSource filled with markup for terms,
 * privacy text, QR codes or image vouchers. ViewType is assigned first because its setter sizes
 * the PDF viewer from the current main page, and the later branches reuse those sizes. On the
 * terms page, agreeing is turned on by an "ENABLE" message through MessagingCenter.
 * AgreeTermsCommand and PrivacyCommand then record the agreement and return the user to the
 * dashboard.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Most properties raise change notification only when the new value differs, so assigning the
    /// value already held leaves the bindings untouched.
    /// </summary>
    public class PdfWebViewModel : Base.ViewModelBase
    {
        private readonly IIdentityService _identityService;

        public ICommand PrivacyCommand
        {
            get
            {
                // Each read of the property builds a new Command. Because the lambda is async,
                // Execute returns before AgreePrivacy has finished.
                return new Command(async () => await AgreePrivacy());
            }
        }

        public ICommand AgreeTermsCommand
        {
            get
            {
                // Any failure is caught inside AgreeTerms, so the command itself never sees an
                // exception from the service or the navigation calls.
                return new Command(async () => await AgreeTerms());
            }
        }

        /// <summary>
        /// Created with the view model. InitializeAsync writes to its Html property in place rather
        /// than assigning a new source, so the ViewSource setter and its notification are not
        /// involved in those updates.
        /// </summary>
        private HtmlWebViewSource _viewSource = new HtmlWebViewSource();
        private string _webViewSource, _backgroundColor, _TextColor;
        private bool _ShowPrivacy, _ShowTerms;
        private bool _CanAgreeTerms, _CanAgreeTermsChecked, _isVoucherVisible, _isImageView, _isPdfViewerVisible;
        private Stream _documentStream;
        PdfViewType _viewType;
        double _pdfViewerHeight;
        double _pdfViewerWidth;
        /// <summary>
        /// _agreementId keeps its default of 0 until a terms load or the customer-application path
        /// sets it. That is the value AgreeTerms would send if no terms were fetched.
        /// </summary>
        int _pageNumber, _agreementId;

        public PdfWebViewModel(IIdentityService identityService)
        {
            // The page view is tracked once per construction, not on each appearance of the page.
            TrackEventPageViews("WEBVIEW_VIEWER");
            _identityService = identityService;
        }

        public string WebViewSource
        {
            get => _webViewSource;
            set
            {
                if (_webViewSource == value)
                {
                    return;
                }

                _webViewSource = value;
                RaisePropertyChanged(() => WebViewSource);
            }
        }

        public string BackgroundColor
        {
            get => _backgroundColor;
            set
            {
                if (_backgroundColor == value)
                {
                    return;
                }

                _backgroundColor = value;
                RaisePropertyChanged(() => BackgroundColor);
            }
        }

        public string TextColor
        {
            get => _TextColor;
            set
            {
                if (_TextColor == value)
                {
                    return;
                }

                _TextColor = value;
                RaisePropertyChanged(() => TextColor);
            }
        }

        public bool ShowPrivacy
        {
            get => _ShowPrivacy;
            set
            {
                if (_ShowPrivacy == value)
                {
                    return;
                }

                _ShowPrivacy = value;
                RaisePropertyChanged(() => ShowPrivacy);
            }
        }

        public bool ShowTerms
        {
            get => _ShowTerms;
            set
            {
                if (_ShowTerms == value)
                {
                    return;
                }

                _ShowTerms = value;
                RaisePropertyChanged(() => ShowTerms);
            }
        }

        public bool CanAgreeTerms
        {
            get => _CanAgreeTerms;
            set
            {
                if(_CanAgreeTerms == value)
                {
                    return;
                }

                // Any change of the flag, whether to true or to false, sets the button colors to
                // the same fixed pair. The code shown never sets them back.
                _CanAgreeTerms = value;
                BackgroundColor = "#001c57";
                TextColor = "White";
                RaisePropertyChanged(() => CanAgreeTerms);
            }
        }

        public bool CanAgreeTermsChecked
        {
            get => _CanAgreeTermsChecked;
            set
            {
                if(_CanAgreeTermsChecked == value)
                {
                    return;
                }

                _CanAgreeTermsChecked = value;
                RaisePropertyChanged(() => CanAgreeTermsChecked);

                // Ticking the box before the terms are enabled only shows a warning. The checked
                // state stays as the user set it.
                if (CanAgreeTermsChecked && !CanAgreeTerms)
                {
                    ShowSimpleDialog(NotificationType.Warning, "Please read T&C's before you can agree!");
                }
            }
        }

        public bool IsVoucherVisible
        {
            get => _isVoucherVisible;
            set
            {
                if (_isVoucherVisible == value)
                {
                    return;
                }

                _isVoucherVisible = value;
                RaisePropertyChanged(() => IsVoucherVisible);
            }
        }


        public bool IsPdfViewerVisible
        {
            get => _isPdfViewerVisible;
            set
            {
                if (_isPdfViewerVisible == value)
                {
                    return;
                }

                _isPdfViewerVisible = value;
                RaisePropertyChanged(() => IsPdfViewerVisible);
            }
        }

        
        /// <summary>
        /// Compared by reference, so a new MemoryStream over the same bytes still counts as a
        /// change and notifies the viewer.
        /// </summary>
        public Stream DocumentStream
        {
            get => _documentStream;
            set
            {
                if (_documentStream == value)
                {
                    return;
                }

                _documentStream = value;
                RaisePropertyChanged(() => DocumentStream);
            }
        }

        /// <summary>
        /// Backed by _isImageView. It toggles the HTML view used for terms, privacy, QR codes
        /// and image vouchers.
        /// </summary>
        public bool IsImageView
        {
            get => _isImageView;
            set
            {
                if (_isImageView == value)
                {
                    return;
                }

                _isImageView = value;
                RaisePropertyChanged(() => IsImageView);
            }
        }

        public HtmlWebViewSource ViewSource
        {
            get => _viewSource;
            set
            {
                if (_viewSource == value)
                {
                    return;
                }

                _viewSource = value;
                RaisePropertyChanged(() => ViewSource);
            }
        }

        /// <summary>
        /// These are written only as a side effect of the ViewType setter. They hold the reduced
        /// page size used for the PDF viewer and for the voucher image markup.
        /// </summary>
        public int screenHeight { get; set; }
        public int screenWidth { get; set; }

        public PdfViewType ViewType
        {
            get => _viewType;
            set
            {
                if (_viewType == value)
                {
                    return;
                }

                _viewType = value;
                RaisePropertyChanged(() => ViewType);

                // Sizes are read from the main page each time the type changes, then cut by 2% and
                // truncated to int. For example, a page 800 units high gives 800 - 16 = 784.
                screenHeight = (int)Application.Current.MainPage.Height;
                screenHeight = (int)(screenHeight - screenHeight * 0.02);

                screenWidth = (int)Application.Current.MainPage.Width;
                screenWidth = (int)(screenWidth - screenWidth * 0.02);

                // Invoices, training manuals and any type not listed get the reduced screen
                // height. The two terms types get the fixed heights 5500 and 3000 instead.
                if (_viewType == PdfViewType.VIEW_INVOICE)
                {
                    PdfViewerHeight = screenHeight;
                }
                else if (_viewType == PdfViewType.VIEW_TRAINING_MANUAL)
                {
                    PdfViewerHeight = screenHeight;
                }
                else if (_viewType == PdfViewType.VIEW_TERMS_CONDITIONS)
                {
                    PdfViewerHeight = 5500;
                }
                else if (_viewType == PdfViewType.VIEW_CANCELLATION_TERMS_CONDITIONS)
                {
                    PdfViewerHeight = 3000;
                }
                else
                {
                    PdfViewerHeight = screenHeight;
                }

                // Width is the reduced screen width for every type.
                PdfViewerWidth = screenWidth;
            }
        }

        public double PdfViewerHeight
        {
            get
            {
                return _pdfViewerHeight;
            }
            set
            {
                if (_pdfViewerHeight == value)
                    return;

                _pdfViewerHeight = value;
                RaisePropertyChanged(() => PdfViewerHeight);
            }
        }

        public double PdfViewerWidth
        {
            get
            {
                return _pdfViewerWidth;
            }
            set
            {
                if (_pdfViewerWidth == value)
                    return;

                _pdfViewerWidth = value;
                RaisePropertyChanged(() => PdfViewerWidth);
            }
        }

        public int PageNumber
        {
            get
            {
                return _pageNumber;
            }
            set
            {
                if (_pageNumber == value)
                    return;

                _pageNumber = value;
                RaisePropertyChanged(() => PageNumber);
            }
        }

        public int AgreementId
        {
            get
            {
                return _agreementId;
            }
            set
            {
                if (_agreementId == value)
                    return;

                _agreementId = value;
                RaisePropertyChanged(() => AgreementId);
            }
        }

        /// <summary>
        /// Set from ViewPdfModel.CustomerApplication in InitializeAsync. AgreeTerms reads it to
        /// choose between the application flow and the dashboard.
        /// </summary>
        public bool IsCustomerApplication{ get; set; }
        public async Task OnApearingAsync()
        {
            try
            {
                // All this does is set PageNumber to 20. Any exception is reported through the
                // general load error dialog.
                PageNumber = 20;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }


        public async Task AgreePrivacy()
        {
            // Stores the string "agreed" in secure storage, keyed by the value of
            // ec.AppVersionNumber. The page stack is then popped without animation before the
            // dashboard becomes the detail page.
            await SecureStorage.SetAsync(ec.AppVersionNumber, "agreed");
            await NavigationService.PopToRootAsync(false);
            NavigationService.SwitchDetailPage(Base.ViewModelLocator.Resolve<DashboardViewModel>());
        }
        public async Task AgreeTerms()
        {
            try
            {
                IsBusy = true;
                TrackEventPageViews("AgreeTerms clicked");
                // Customer applications go on to the BUSINESSPERSONAL step of the application flow
                // and send no agreement from here.
                if(IsCustomerApplication)
                {
                    await NavigationService.PushAsync<CustomerApplicationViewModel>(CustomerApplicationSteps.BUSINESSPERSONAL);
                }
                else
                {
                    await NavigationService.PopToRootAsync(false);
                    // This is awaited before the detail page is switched. If the service throws,
                    // the user is left on the root page and the error dialog is shown.
                    await _identityService.AgreeTermsAndConditions(AgreementId);
                    NavigationService.SwitchDetailPage(Base.ViewModelLocator.Resolve<DashboardViewModel>());
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }

        public override async Task InitializeAsync(object viewPdfModel)
        {
            try
            {
                // Navigation data that is not a ViewPdfModel fails this cast, and the exception
                // lands in the catch with the general load error.
                ViewPdfModel pdfView = (ViewPdfModel)viewPdfModel;               
                // ViewType is assigned before any branch runs. Its setter fills screenHeight and
                // screenWidth, which the image voucher markup uses below.
                ViewType = pdfView.PdfViewType;
                string filePath = pdfView.FilePath;
                IsCustomerApplication = pdfView.CustomerApplication;

                // Invoices and training manuals read the file bytes through the platform
                // IFileService and hand the viewer a MemoryStream over them.
                if (ViewType == PdfViewType.VIEW_INVOICE || ViewType == PdfViewType.VIEW_TRAINING_MANUAL)
                {
                    IsPdfViewerVisible = true;
                    Title = ec.StaticData.PdfViewTypes[pdfView.PdfViewType];
                    var byteArray = Xamarin.Forms.DependencyService.Get<IFileService>().GetFileBuffer(filePath);
                    DocumentStream = new MemoryStream(byteArray);
                }
                else if (ViewType == PdfViewType.VIEW_TERMS_CONDITIONS || ViewType == PdfViewType.VIEW_CANCELLATION_TERMS_CONDITIONS)
                {
                    Title = ec.StaticData.PdfViewTypes[pdfView.PdfViewType];
                    // Android and the other platforms run the same terms logic. They differ in the
                    // tracked event name and in where the cancellation terms and the
                    // customer-application text come from.
                    if (Device.RuntimePlatform == "Android")
                    {
                        if (ViewType == PdfViewType.VIEW_TERMS_CONDITIONS)
                        {
                            TrackEventPageViews("VIEW_TERMS_CONDITIONS viewed ANDROID");
                            // Lets another part of the app send "ENABLE" with a
                            // TermsAndConditionModel as sender, which sets CanAgreeTerms and so
                            // unlocks agreeing.
                            MessagingCenter.Subscribe<TermsAndConditionModel>(this, "ENABLE", async (sender) => {
                                CanAgreeTerms = true;
                            });
                            if (!IsCustomerApplication)
                            {
                                // Only non-customer flows fetch the agreement from the service. A
                                // null result leaves the HTML view hidden and AgreementId
                                // unchanged.
                                var result = await _identityService.GetTermsAndConditions();
                                if (result != null)
                                {
                                    AgreementId = result.AgreementId;
                                    IsImageView = true;
                                    ShowTerms = true;
                                    // The body is shown as served, braces included.
                                    ViewSource.Html = result.AgreementBody;
                                }
                            }
                            else
                            {
                                // The customer-application flow uses a fixed agreement id of 1. It
                                // enables agreeing at once and shows fixed text instead of a
                                // fetched body.
                                AgreementId = 1;
                                IsImageView = true;
                                ShowTerms = true;
                                CanAgreeTerms = true;
                                ViewSource.Html = $"TERMS AND CONDITIONS TERMS AND CONDITIONS TERMS AND CONDITIONS";
                            }
                        }
                        else if (ViewType == PdfViewType.VIEW_CANCELLATION_TERMS_CONDITIONS)
                        {
                            IsVoucherVisible = true;
                            WebViewSource = string.Format($"file:///android_asset/" + ec.TermsAndConditionsCancelOrderFileName);
                        }
                    }
                    else
                    {
                        if (ViewType == PdfViewType.VIEW_TERMS_CONDITIONS)
                        {
                            TrackEventPageViews("VIEW_TERMS_CONDITIONS viewed IOS");
                            MessagingCenter.Subscribe<TermsAndConditionModel>(this, "ENABLE", async (sender) => {
                                CanAgreeTerms = true;
                            });
                            if (!IsCustomerApplication)
                            {
                                // Same fetch as on Android: without a result, nothing is shown and
                                // the previous AgreementId stays.
                                var result = await _identityService.GetTermsAndConditions();
                                if (result != null)
                                {
                                    AgreementId = result.AgreementId;
                                    IsImageView = true;
                                    ShowTerms = true;
                                    ViewSource.Html = result.AgreementBody;
                                }
                            }
                            else
                            {
                                AgreementId = 1;
                                IsImageView = true;
                                ShowTerms = true;
                                CanAgreeTerms = true;
                                ViewSource.Html = string.Format($"file:///android_asset/" + ec.TermsAndConditionsFileName);
                            }
                        }
                        else
                        {
                            IsVoucherVisible = true;
                            // On this platform the cancellation terms load the given FilePath
                            // directly rather than a bundled asset.
                            WebViewSource = filePath;
                        }
                    }
                }
                else
                {
                    // The remaining branches handle vouchers, privacy and QR codes. Any other type
                    // gets only the viewer size from the ViewType setter.
                    if (pdfView.PdfViewType == PdfViewType.VIEW_VOUCHER)
                    {
                        Title = "View Voucher";
                        // The match is case-sensitive and can fall anywhere in the path.
                        // "a.pdf.jpg" goes to the PDF viewer, while "A.PDF" is treated as an
                        // image.
                        if (pdfView.FilePath.Contains(".pdf"))
                        {
                            IsPdfViewerVisible = true;
                            
                            var byteArray = Xamarin.Forms.DependencyService.Get<IFileService>().GetFileBuffer(filePath);
                            DocumentStream = new MemoryStream(byteArray);
                        }
                        else
                        {
                            IsImageView = true;
                            // The image takes the reduced sizes from the ViewType setter. An 800
                            // by 400 page gives height='784' and width='392'.
                            ViewSource.Html = "<html><body><img height='" + screenHeight + "' width='" + screenWidth + "' src='" + filePath + "' /></body></html>";
                        }
                    }
                    else if (pdfView.PdfViewType == PdfViewType.VIEW_PRIVACY)
                    {
                        Title = "Privacy Agreement";

                        string body = string.Empty;
                        IsImageView = true;
                        ShowPrivacy = true;
                        // Role flags pick the text, and the first matching branch wins. Depot,
                        // attendant and driver users see the PIN entry, customer and admin users
                        // see the account entry. A user with none of these flags gets an empty
                        // body.
                        if(ec.IsDepot || ec.IsAttendant || ec.IsDriver)
                        {
                            body = "</br></br></br>It is important that you understand what information My Fuel Orders collects." +
                                "</br>" +
                                     "Some examples of data are:" +
                                      "</br>" +
                                     "<ul><li><b>Your fuel order details</b></li>" +
                                    "This is used for your Order History where all your orders are visible." +
                                     "</ul>" +
                                      "</br>" +
                                     "<ul><li><b>Pin Management</b></li>" +
                                    "This is used when resetting your Pin." +
                                     "</ul>";
                        }
                        else if (ec.IsCustomer || ec.IsAdmin)
                        {
                            body = "</br></br></br>It is important that you understand what information My Fuel Orders collects." +
                                "</br>" +
                                     "Some examples of data are:" +
                                      "</br>" +
                                     "<ul><li><b>Your fuel order details</b></li>" +
                                    "This is used for your Order History where all your orders are visible." +
                                     "</ul>" +
                                      "</br>" +
                                     "<ul><li><b>Account Information</b></li>" +
                                    "This is used to calculate your Account Details and Available Credit." +
                                     "</ul>";
                        }
                        ViewSource.Html = body;
                    }
                    else if (pdfView.PdfViewType == PdfViewType.VIEW_QRCODE)
                    {
                        IsImageView = true;
                        // A fixed 350 by 350 image centred on the page, whatever the screen size.
                        ViewSource.Html = "<html><body><center><img height='350' width='350' src='" + filePath + "' /><center></body></html>";
                        Title = "View QR Code";
                    }
                }

                
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }
    }
}
