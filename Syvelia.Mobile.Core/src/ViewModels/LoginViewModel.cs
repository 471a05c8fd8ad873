/*
 * Drives the sign-in screen: commands bound to the view call async methods that push other pages,
 * toggle password masking or run the login. LoginAsync validates this view model, calls the
 * identity service and treats a non-null ec.AuthToken as success. On success it may save the
 * credentials to SecureStorage, reloads the main menu, and routes either to terms and conditions
 * or to the dashboard. OnApearingAsync deletes files from several app folders and reports a crash
 * from the last session. It then replays LoginAsync when a username and password saved by an
 * earlier login are both found. Login failures are turned into warning dialogs by exception type
 * and HTTP status.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using FluentValidation.Results;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Validators;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// User carries the credentials that the view binds to and that both validation and LoginAsync
    /// read.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        private readonly IIdentityService _identity;
        private readonly INavigationService _navService;
        private UserModel _user;
        private readonly LoginValidations _validations;
        private string _message;
        private bool _autoLogin;
        /// <summary>
        /// Starts as "pass_not_visible" to match _isPassword being true; after that the IsPassword
        /// setter keeps the two in step.
        /// </summary>
        private string _passwordVisibilityImage = "pass_not_visible";
        private bool _isPassword = true;

        #region Constructor
        public LoginViewModel()
        {
            TrackEventPageViews("LOGIN");
        }

        /// <summary>
        /// Calls LoadData on the menu passed in, so the menu is rebuilt for the current
        /// ec.AuthToken state when this view model is built.
        /// </summary>
        public LoginViewModel(IIdentityService identity, INavigationService navService, LoginValidations validations, MainMenuViewModel menu)
        {
            _identity = ViewModelLocator.Resolve<IIdentityService>();
            _navService = navService;
            _validations = validations;
            menu.LoadData();
        }

        /// <summary>
        /// Each read of one of these properties builds a new Command instance that wraps the
        /// matching async method.
        /// </summary>
        public ICommand LoginCommand => new Command(async () => await LoginAsync());
        public ICommand ContactCommand => new Command(async () => await NavigateToContactUsAsync());
        public ICommand TermsAndConditionsCommand => new Command(async () => await NavigateToTermsAndConditionsAsync());
        public ICommand TogglePasswordVisibility => new Command(async () => await TogglePasswordVisibilityAsync());
        public ICommand ForgotPasswordCommand => new Command(async () => await ForgotPasswordAsync());
        /// <summary>
        /// The string the view passes as the command parameter becomes the Source of the customer
        /// application start.
        /// </summary>
        public ICommand StartCustomerApplicationCommand => new Command<string>(async x => await StartCustomerApplicationAsync(CustomerApplicationSteps.STEPS, x));
        public ICommand ContinueCustomerApplicationCommand => new Command<string>(async x => await StartCustomerApplicationAsync(CustomerApplicationSteps.CONTINUE_APPLICATION, x));
        #endregion

        #region Properties

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        public string PasswordVisibilityImage
        {
            get => _passwordVisibilityImage;
            set
            {
                _passwordVisibilityImage = value;
                RaisePropertyChanged(() => PasswordVisibilityImage);
            }
        }

        /// <summary>
        /// The setter also picks the icon: true (masked) gives "pass_not_visible" and false gives
        /// "pass_visible", so the view never has to set the image itself.
        /// </summary>
        public bool IsPassword
        {
            get => _isPassword;
            set
            {
                _isPassword = value;
                RaisePropertyChanged(() => IsPassword);

                if (IsPassword)
                {
                    PasswordVisibilityImage = "pass_not_visible";
                    return;
                }
                PasswordVisibilityImage = "pass_visible";
            }
        }

        /// <summary>
        /// The getter creates an empty UserModel on demand, so it never returns null, even after
        /// User has been set to null.
        /// </summary>
        public UserModel User
        {
            get
            {
                if (_user == null) _user = new UserModel();
                return _user;
            }
            set
            {
                _user = value;
                RaisePropertyChanged(() => User);
            }
        }

        public bool AutoLogin
        {
            get => _autoLogin;
            set
            {
                _autoLogin = value;
                RaisePropertyChanged(() => AutoLogin);
            }
        }
        #endregion


        #region METHODS
        public async Task NavigateToContactUsAsync()
        {
            IsBusy = true;

            TrackEventButtonClick("CONTACT_US");
            await NavigationService.PushAsync<ContactUsViewModel>();

            IsBusy = false;
        }

        public async Task ForgotPasswordAsync()
        {
            IsBusy = true;

            TrackEventButtonClick("FORGOT_PASSWORD_LOGIN_CLICK");
            await NavigationService.PushAsync<ForgotPasswordViewModel>();

            IsBusy = false;
        }

        /// <summary>
        /// Flips the masking synchronously; the setter of IsPassword updates the icon as a side
        /// effect.
        /// </summary>
        public async Task TogglePasswordVisibilityAsync()
        {
            IsPassword = !IsPassword;
        }

        public async Task StartCustomerApplicationAsync(CustomerApplicationSteps step, string source)
        {
            try
            {
                IsBusy = true;

                // The event name is the prefix joined to the enum name, with no separator; for
                // example, STEPS gives "CUSTOMER_APPLICATIONSTEPS".
                TrackEventButtonClick("CUSTOMER_APPLICATION" + $"{step}");

                InitCustomerApplication initCustomerApplication = new InitCustomerApplication
                {
                    Step = step,
                    Source = source,
                };

                await NavigationService.PushAsync<CustomerApplicationViewModel>(initCustomerApplication);

                IsBusy = false;
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, "An error occurred.");
            }
        }

        public async Task NavigateToTermsAndConditionsAsync()
        {
            try
            {
                IsBusy = true;

                TrackEventButtonClick("TERMS_CONDITIONS");

                // DependencyService resolves the platform implementation that maps the terms file
                // name to a local document path, which is then shown in the PDF view.
                var filePath = Xamarin.Forms.DependencyService.Get<IFileService>().GetPlatformSpecificDocumentPath(ec.TermsAndConditionsFileName);

                ViewPdfModel viewPdfModel = new ViewPdfModel
                {
                    FilePath = filePath,
                    PdfViewType = PdfViewType.VIEW_TERMS_CONDITIONS
                };

                await NavigationService.PushAsync<PdfWebViewModel>(viewPdfModel);

                IsBusy = false;
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, "An error occurred.");
            }
        }

        /// <summary>
        /// Runs the full sign-in: first validation, then the identity call, then the success
        /// checks, and finally navigation. Each failure type ends in its own dialog.
        /// </summary>
        public async Task LoginAsync()
        {
            try
            {
                TrackEventButtonClick("LOGIN");

                // The validator receives the whole view model, so its rules read User and the
                // other properties from here.
                var loginValidationResult = await _validations.ValidateAsync(this);

                if (loginValidationResult.IsValid)
                {
                    IsBusy = true;

                    // The redirect order number is read before Login and written back afterwards
                    // when it is nonzero, so a pending order redirect is kept through the login
                    // call.
                    var redirectOrderNum = ec.RedirectToOrder;

                    await _identity.Login(User.UserName, User.Password, false);

                    // Success is judged only by ec.AuthToken being non-null after Login. If it is
                    // null, no navigation happens and only IsBusy is cleared.
                    if (ec.AuthToken != null)
                    {
                        if (redirectOrderNum != 0)
                        {
                            ec.RedirectToOrder = redirectOrderNum;
                        }

                        AppCenter.SetUserId(User.UserName);

                        // Credentials are stored only when AutoLogin is set and the user is not a
                        // depot user. OnApearingAsync reads these two keys back, and the menu's
                        // logout entry removes them.
                        if (AutoLogin && !IsDepot)
                        {
                            await SecureStorage.SetAsync("username", User.UserName);
                            await SecureStorage.SetAsync("password", User.Password);
                        }

                        ViewModelLocator.Resolve<MainMenuViewModel>().LoadData();
                        MessagingCenter.Send<LoginViewModel>(this, "PRELOAD");

                        var appVersion = SecureStorage.GetAsync(ec.AppVersionNumber).Result;

                        // A customer who has not accepted the terms is sent to the terms PDF.
                        // Everyone else has the stack popped to root and then the detail page
                        // switched to the dashboard.
                        if (!ec.UserProfile.AcceptedTermsAndConditions && IsCustomer)
                        {
                            await NavigateToTermsAndConditionsAsync();
                        }
                        else
                        {
                            await _navService.PopToRootAsync();
                            _navService.SwitchDetailPage(ViewModelLocator.Resolve<DashboardViewModel>());
                        }
                    }

                    IsBusy = false;
                }
                else
                {
                    // Each validation error is joined on its own line into a single warning
                    // dialog.
                    await ShowSimpleDialog(NotificationType.Warning, string.Join(Environment.NewLine, loginValidationResult.Errors), null);
                }
            }
            catch (ServiceException e)
            {
                // Only SHOW_ERROR actions look at the status: 401 gives the incorrect-credentials
                // text, 403 gives the inactive-account text, and any other status shows the
                // exception message. Other actions get the connection message.
                if (e.Action == ServiceExceptionActions.SHOW_ERROR)
                {
                    if (e.HttpStatusCode == 401)
                    {
                        await ShowSimpleDialog(NotificationType.Warning, AppResources.SYVELIAIncorrectCredentials);
                    }
                    else if (e.HttpStatusCode == 403)
                    {
                        await ShowSimpleDialog(NotificationType.Warning, "Error: your account is in-active!");
                    }
                    else
                    {
                        await ShowSimpleDialog(NotificationType.Warning, e.Message);
                    }
                }
                else
                {
                    await ShowSimpleDialog(NotificationType.Warning, "Could not connect to SYVELIA services,please try again.");
                }
            }
            catch (ApiException e)
            {
                await TrackErrorShowDialog(e, AppResources.SYVELIAIncorrectCredentials);
            }
            catch (UnauthorizedAccessException e)
            {
                await TrackErrorShowDialog(e, AppResources.SYVELIAIncorrectCredentials);
            }
            catch (Exception e)
            {
                await TrackErrorShowDialog(e, "An error occurred accessing SYVELIA,please try again.");
            }
        }

        public async Task OnApearingAsync()
        {
            try
            {
                //Clean private App Dirs
                var imageRoot = Preferences.Get("voucher_images_root", string.Empty);
                // Preferences returns an empty string when a key is missing, and CleanDirectory
                // skips an empty path.
                var downloadRoot = Preferences.Get("download_root", string.Empty);
                var tempRoot = Path.GetTempPath();
                var documentsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

                CleanDirectory(imageRoot);
                CleanDirectory(downloadRoot);
                CleanDirectory(tempRoot);
                CleanDirectory(documentsFolder);

                // A crash from the previous session is sent as a tracked event with the report's
                // text before any auto-login is tried.
                var crashReport = await Crashes.GetLastSessionCrashReportAsync();

                if (crashReport != null)
                {
                    TrackEventCrashException("CRASH", crashReport.ToString());
                }

                //Check if user has autologged in before
                var userName = await SecureStorage.GetAsync("username");
                var password = await SecureStorage.GetAsync("password");

                // Both stored values must be non-empty. They are copied into User so that
                // LoginAsync validates and submits them as if they had been typed in.
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                {
                    User.UserName = userName;
                    User.Password = password;
                    await LoginAsync();
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Deletes only the files directly inside rootPath; GetFiles without a search option does
        /// not go into subfolders. The first failure, including a null path, stops the loop and is
        /// passed to TrackError, and any remaining files stay.
        /// </summary>
        private void CleanDirectory(string rootPath)
        {
            try
            {
                if (rootPath != string.Empty)
                {
                    var files = Directory.GetFiles(rootPath, "*");

                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; ++i)
                        {
                            File.Delete(files[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TrackError(ex);
            }
        }

        #endregion
    }
}
