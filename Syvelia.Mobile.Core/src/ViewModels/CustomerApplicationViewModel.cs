/*
 * Runs a multi-screen customer onboarding flow from one view model: registration, OTP request and
 * check, password creation, business-or-personal choice, then basic details, address, banking,
 * contact, document upload and final submission. Most commands call NavigateApplicationAsync with
 * a fixed step. It validates the screen being left, saves the application through the identity
 * service, and calls ToggleVisibility, which flips the IsVisible flags so that one panel of the
 * page shows. Only InitializeAsync and VerifyOtpAsync set CurrentStep, and CurrentStep decides
 * which branch VerifyOtpAsync takes. ApplicationTypeId picks the business or personal path and the
 * step numbering.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Resx;
using Syvelia.Mobile.Core.Services;
using Syvelia.Mobile.Core.Validators;
using Syvelia.Mobile.Core.ViewModels.Base;
using Plugin.Media;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.OpenWhatsApp;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// All page state lives in bindable properties. Nearly every setter returns early when the
    /// value is unchanged, so setting a flag to its current value raises no change notification.
    /// IsPassword is the exception and always raises one.
    /// </summary>
    public class CustomerApplicationViewModel : ViewModelBase
    {
        private readonly IOrderService _orderService;
        /// <summary>
        /// Registration, OTP request and check, password setting, application load and save, file
        /// picking, camera capture and document upload all go through this one service.
        /// </summary>
        private readonly IIdentityService _identityService;
        /// <summary>
        /// Each validator is passed this whole view model, so it reads whichever bound properties
        /// its screen needs. The step given to NavigateApplicationAsync picks which one runs; in
        /// VerifyOtpAsync, CurrentStep does.
        /// </summary>
        private readonly CustApplicationRegistrationValidations _registrationValidations;
        private readonly CustApplicationRegistrationOTPValidations _otpValidations;
        private readonly CustApplicationRegistrationContApplicationValidations _continueApplicationValidations;
        private readonly CustApplicationPasswordValidations _passwordValidations;
        /// <summary>
        /// Used only by CanRequestOtpAsync to decide whether the request-OTP button is enabled. Its
        /// failures are never shown to the user.
        /// </summary>
        private readonly CustApplicationRegistrationContApplicationEmptyValidation _continueEmptyEmailApplicationValidations;
        private readonly CustApplicationRegistrationBasicDetailValidations _regBasicValidations;
        private readonly CustApplicationRegistrationAddressValidations _regAddressValidations;
        /// <summary>
        /// Runs alongside _regAddressValidations on the address step. Only the result that matches
        /// ApplicationTypeId decides whether the flow moves on.
        /// </summary>
        private readonly CustApplicationRegistrationPersonalAddressValidations _regAddressPersonalValidations;
        /// <summary>
        /// Shared by two cases, CONTACT_OR_DOCUMENTUPLOAD and APPLICATION_CONTACT, so both check
        /// the same banking rules before saving.
        /// </summary>
        private readonly CustApplicationRegistrationBankingValidations _regBankingValidations;
        private readonly CustApplicationPersonsValidations _regPersonsValidations;

        /// <summary>
        /// Each of these getters builds a new Command every time it is read, and the lambda
        /// parameter is ignored, so the step each one passes is fixed. NavRegister passes STEPS,
        /// and that case shows the registration panel, not the steps panel.
        /// </summary>
        public ICommand NavRegister => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.STEPS));
        public ICommand SubmitRegister => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.REGISTER));
        public ICommand SubmitPassword => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.SETPASSWORD));
        /// <summary>
        /// Goes straight to the business-or-personal choice screen. That case sets isValid and
        /// shows the panel without checking any terms tickbox.
        /// </summary>
        public ICommand AgreeTermsCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.BUSINESSPERSONAL));
        /// <summary>
        /// Re-enters the basic-details screen for the type already stored in ApplicationTypeId. Any
        /// value other than BUSINESS, including an unset one, leads to the personal screen.
        /// </summary>
        public ICommand BusinessOrPersonalCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_PERSONAL_OR_BUSINESS));
        public ICommand TogglePasswordVisibility => new Command(async () => await TogglePasswordVisibilityAsync());
        public ICommand BusinessApplicationCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_BASIC_BUSINESS));
        public ICommand PersonalApplicationCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_BASIC_PERSONAL));
        /// <summary>
        /// The step names here name the screen being moved to. The matching case in
        /// NavigateApplicationAsync validates and saves the screen being left. For example,
        /// BankingDetailCommand checks the address fields before it shows banking, or document
        /// upload for a personal application.
        /// </summary>
        public ICommand BasicDetailCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_ADDRESS));
        public ICommand BankingDetailCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_BANKING));
        /// <summary>
        /// Back navigation from the banking or document-upload screen. No validation runs and
        /// nothing is saved.
        /// </summary>
        public ICommand BankingBackDetailCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_BANKING_BACK));
        public ICommand ContactOrDocumentUploadDetailCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.CONTACT_OR_DOCUMENTUPLOAD));
        public ICommand ContactOrBankingDetailCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.CONTACT_OR_BANKING));
        public ICommand DocumentUploadCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_DOCUMENTUPLOAD));
        public ICommand CompleteCommand => new Command(async selectedOrder => await NavigateApplicationAsync(CustomerApplicationSteps.APPLICATION_COMPLETE));
        /// <summary>
        /// The string parameter comes from the view and picks both the document kind and whether
        /// the file is picked or captured by camera. The recognised values are the six literals
        /// tested in PickFileAsync.
        /// </summary>
        public ICommand PickFileCommand => new Command<string>(async uploadType => await PickFileAsync(uploadType));
        /// <summary>
        /// The string parameter is ignored. Logout takes no arguments.
        /// </summary>
        public ICommand LogoutCommand => new Command<string>(async uploadType => await Logout());
        public ICommand EmailSupportCommand => new Command(async () => await EmailSupportAsync());
        /// <summary>
        /// One command serves both requesting a new OTP and checking an entered one. VerifyOtpAsync
        /// chooses by CurrentStep.
        /// </summary>
        public ICommand VerifyOTP => new Command(async selectedOrder => await VerifyOtpAsync());

        /// <summary>
        /// An image resource name kept in step with _isPassword by the IsPassword setter. The two
        /// start out consistent: masked, with the "not visible" image.
        /// </summary>
        private string _passwordVisibilityImage = "pass_not_visible";
        private bool _isPassword = true;

        /// <summary>
        /// The business wording is the default. ToggleVisibility swaps in the personal wording for
        /// APPLICATION_BASIC_PERSONAL and restores these values for APPLICATION_BASIC_BUSINESS.
        /// </summary>
        private string _OTPText = "Validate OTP";
        private string _NameBasicDisplay = "Registered Company Name";
        private string _SurnameBasicDisplay = "Trading Name";
        private string _IDBasicDisplay = "Registration Number";
        private string _EmailBasicDisplay = "Company Email";
        private string _DocUploadIdDisplay = "Director ID";
        private bool _IsVisibleDirectorFullName = true;
        private bool _IsVisibleVatNumber = true;
        private bool _IsVisibleHeadOfficeDetail = true;
        private bool _IsVisibleCK12Upload = true;

        /// <summary>
        /// Starts true. The SETPASSWORD panel sets it true, the continue-application and
        /// application panels clear it, and a successful OTP check clears it so the same code is
        /// not submitted twice.
        /// </summary>
        private bool _CanVerifyOTP = true;

        private bool _isEnabledBusinessFlow = true;
        private bool _isEnabledPersonalFLow = true;

        /// <summary>
        /// All collaborators are injected and stored once. Every validation and service call below
        /// depends on these fields.
        /// </summary>
        public CustomerApplicationViewModel(
            IOrderService orderService,
            IIdentityService identityService,
            CustApplicationRegistrationContApplicationEmptyValidation continueEmptyEmailApplicationValidations,
            CustApplicationRegistrationValidations registrationValidation,
            CustApplicationRegistrationContApplicationValidations continueApplicationValidations,
            CustApplicationRegistrationOTPValidations otpValidations,
            CustApplicationPasswordValidations passwordValidations,
            CustApplicationRegistrationBasicDetailValidations regBasicValidations,
            CustApplicationRegistrationAddressValidations regAddressValidations,
            CustApplicationRegistrationBankingValidations regBankingValidations,
            CustApplicationPersonsValidations regPersonsValidations,
            CustApplicationRegistrationPersonalAddressValidations regAddressPersonalValidations
            )
        {
            _orderService = orderService;
            _identityService = identityService;
            _registrationValidations = registrationValidation;
            _continueApplicationValidations = continueApplicationValidations;
            _otpValidations = otpValidations;
            _passwordValidations = passwordValidations;
            _continueEmptyEmailApplicationValidations = continueEmptyEmailApplicationValidations;
            _regBasicValidations = regBasicValidations;
            _regAddressValidations = regAddressValidations;
            _regBankingValidations = regBankingValidations;
            _regPersonsValidations = regPersonsValidations;
            _regAddressPersonalValidations = regAddressPersonalValidations;
        }

        /// <summary>
        /// Leaves every service and validator null. On an instance built this way, any method that
        /// validates or calls a service fails with a NullReferenceException; only plain property
        /// binding works.
        /// </summary>
        public CustomerApplicationViewModel()
        {
        }

        /// <summary>
        /// The request-OTP button is on only while CurrentStep is CONTINUE_APPLICATION and the
        /// email passes the emptiness validator. On any other step it is turned off, even with a
        /// valid email. The validator runs first and is evaluated whatever the step is.
        /// </summary>
        public void CanRequestOtpAsync()
        {
            if (_continueEmptyEmailApplicationValidations.Validate(this).IsValid && CurrentStep == CustomerApplicationSteps.CONTINUE_APPLICATION)
            {
                IsEnabledRequestOtp = true;
            }
            else
            {
                IsEnabledRequestOtp = false;
            }
        }

        /// <summary>
        /// Two screens share this method. While CurrentStep is CONTINUE_APPLICATION it requests a
        /// fresh OTP for the entered email, using it as both email and username. It then moves
        /// CurrentStep to SETPASSWORD, so the next press of the same command takes the else branch
        /// and checks the code. A successful check clears CanVerifyOTP and sets CanSetPassword,
        /// which unlocks the password entry.
        /// </summary>
        public async Task VerifyOtpAsync()
        {
            IsBusy = true;
            if (CurrentStep == CustomerApplicationSteps.CONTINUE_APPLICATION)
            {
                var validateResult = await _continueApplicationValidations.ValidateAsync(this);
                if (validateResult.IsValid)
                {
                    var model = new PasswordModel()
                    {
                        Email = CustomerRegistration.EmailAddress,
                        Username = CustomerRegistration.EmailAddress
                    };

                    try
                    {
                        // The second argument is fixed to true for this request path. CurrentStep
                        // moves only after the call returns. If the call throws, the step stays
                        // CONTINUE_APPLICATION, the warning is shown and the user can ask again.
                        await _identityService.ForgotPassword(model, true);
                        CurrentStep = CustomerApplicationSteps.SETPASSWORD;
                        await ToggleVisibility(CurrentStep);
                    }
                    catch (Exception )
                    {
                        await ShowSimpleBasicDialog(NotificationType.Warning, "Error requesting OTP, please try again.");
                        return;
                    }

                    // Source only changes the wording. Any value other than "forgotpassword",
                    // including null, gets the continue-application text.
                    string txt = Source == "forgotpassword" ? "Please check your email or SMS for your OTP to continue." : "Please check your email or SMS for your OTP to continue application.";
                    await ShowSimpleBasicDialog(NotificationType.Success, txt);
                }
                else
                {
                    // Failures are shown one per line in a single dialog. No OTP is requested and
                    // the step does not change.
                    await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, validateResult.Errors));
                }
            }
            else
            {
                // The OTP validator sees the code exactly as typed, spaces included. Spaces are
                // removed only after validation passes.
                var validateResult = await _otpValidations.ValidateAsync(this);
                if (validateResult.IsValid)
                {
                    try
                    {
                        // Strips spaces out of the code as typed, so a spaced-out entry such as
                        // "12  34" or "12 34" is validated as "1234".
                        OTP = OTP.Replace(" ", "");
                        // The code is sent together with the registration email. The returned
                        // value is kept as a string in Token, which SetPasswordAsync later turns
                        // back into a Guid.
                        var tokenOriginal = await _identityService.ValidateOtp(OTP, CustomerRegistration.EmailAddress);
                        Token = tokenOriginal.ToString();

                        // An empty token shows no message and leaves CanVerifyOTP and
                        // CanSetPassword as they were, so the user can try again.
                        if (!string.IsNullOrEmpty(Token))
                        {
                            CanVerifyOTP = false;
                            var msg = Source == "forgotpassword" ? "Successfully validated OTP. Please set password to continue." : "Successfully validated OTP. Please set password to continue your application.";

                            await ShowSimpleBasicDialog(NotificationType.Success, msg);
                            CanSetPassword = true;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from validating or storing the token ends here with one
                        // generic warning. The verify and set-password flags are left unchanged.
                        await ShowSimpleBasicDialog(NotificationType.Warning, "Error validating OTP");
                    }
                }
                else
                {
                    await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, validateResult.Errors));
                }
            }
            IsBusy = false;
        }

        /// <summary>
        /// Returns true only when a Token is held and the service accepts the new password. With no
        /// Token it returns false without a message, so the caller stays on the screen. new
        /// Guid(Token) throws FormatException when the stored token is not in Guid form. That
        /// exception lands in the catch below, which shows the generic error and returns false.
        /// </summary>
        public async Task<bool> SetPasswordAsync()
        {
            try
            {
                IsBusy = true;
                var success = false;
                if (!string.IsNullOrEmpty(Token))
                {
                    // The registration email doubles as the username, matching what the OTP
                    // request and the registration success message use.
                    var model = new PasswordModel()
                    {
                        Email = CustomerRegistration.EmailAddress,
                        Username = CustomerRegistration.EmailAddress,
                        Password = Password,
                        ConfirmPassword = ConfirmPassword,
                        Token = new Guid(Token)
                    };
                    success = await _identityService.SetPassword(model);

                    IsBusy = false;
                    if (success)
                    {
                        var txt = Source == "forgotpassword" ? "You have successfully set your password.\nPlease login to continue." : "You have successfully set your password.\nPlease login to continue your application.";
                        await ShowSimpleBasicDialog(NotificationType.Success, txt);
                        // On success the navigation stack is reset to its root and the detail page
                        // switches to login, so the user signs in with the new password before
                        // carrying on.
                        NavigationService.PopToRootAsync(false);
                        NavigationService.SwitchDetailPage(ViewModelLocator.Resolve<LoginViewModel>());
                    }
                }
                // A false result from the service shows no dialog here. The SETPASSWORD case then
                // simply stays on the password panel.
                return success;
            }
            catch (Exception ex)
            {
                await ShowSimpleBasicDialog(NotificationType.Warning, "Error setting password, please try again.");
                return false;
            }
        }

        /// <summary>
        /// 2097152 bytes is 2 × 1024 × 1024, the 2MB named in the message. A file of exactly
        /// 2,097,152 bytes passes; one byte more shows the error and returns false. Only the three
        /// file-picker branches call this. Camera captures are uploaded without a size check.
        /// </summary>
        public async Task<bool> FileSizeLimitMessage(FileDownloadModel model)
        {
            if (model.Size > 2097152L)
            {
                await ShowSimpleBasicDialog(NotificationType.Error, "Upload restricted to 2MB per file. Upload a smaller file or send your file to support via the WhatsApp icon below.");
                return false;
            }
            else return true;
        }

        /// <summary>
        /// uploadType picks both the source and the document kind. Values ending in PICK use the
        /// file picker plus the size check; values ending in CAPTURE take a camera image. The
        /// server's result is stored in Ck12Upload, DirIdUpload or FicaUpload, which
        /// APPLICATION_COMPLETE later requires. Any other string only toggles IsBusy.
        /// </summary>
        public async Task PickFileAsync(string uploadType)
        {
            try
            {

                IsBusy = true;
                var base64 = string.Empty;
                // This default is overwritten in every recognised branch. It matters only for an
                // unrecognised uploadType, where it is never used.
                var docType = DocumentTypes.CK_DOCUMENT;
                FileDownloadModel toUpload;
                if (uploadType == "CK12PICK")
                {
                    docType = DocumentTypes.CK_DOCUMENT;
                    toUpload = await _identityService.PickFile();
                    if (await FileSizeLimitMessage(toUpload)) { 
                        // The stored file name joins the upload type, the form id and the picked
                        // name. For example, CK12PICK with form id 42 and a picked file reg.pdf
                        // becomes "CK12PICK_42_reg.pdf". An oversized file skips the upload and
                        // leaves Ck12Upload as it was.
                        base64 = toUpload.Base64; var resp = await _identityService.RegisterCustomerDocuments(Application.ApplicationFormId, base64, docType, uploadType + "_" + Application.ApplicationFormId.ToString() + "_" + toUpload.FileName, ec.UserProfile.Id); Ck12Upload = resp; }
                }
                else if (uploadType == "CK12CAPTURE")
                {
                    docType = DocumentTypes.CK_DOCUMENT;
                    // The form id is passed to the capture call, and its string result is sent as
                    // the document content. Capture names take the form "CK12CAPTURE_42.jpg", with
                    // no original file name.
                    base64 = await _identityService.GalaryPickOrCapture(Application.ApplicationFormId.ToString(), MediaMode.CAMERA_UPLOAD);
                    var resp = await _identityService.RegisterCustomerDocuments(Application.ApplicationFormId, base64, docType, uploadType + "_" + Application.ApplicationFormId.ToString() + ".jpg", ec.UserProfile.Id);
                    // Ck12Upload's setter ignores any assignment once it is true. A failed
                    // re-upload after an earlier success therefore leaves the document counted as
                    // uploaded.
                    Ck12Upload = resp;
                }
                else if (uploadType == "DIRIDCAPTURE")
                {
                    docType = DocumentTypes.IDENTIFICATION;
                    base64 = await _identityService.GalaryPickOrCapture(Application.ApplicationFormId.ToString(), MediaMode.CAMERA_UPLOAD);
                    var resp = await _identityService.RegisterCustomerDocuments(Application.ApplicationFormId, base64, docType, uploadType + "_" + Application.ApplicationFormId.ToString() + ".jpg", ec.UserProfile.Id);
                    // The same latch applies here: DirIdUpload keeps true once set, whatever later
                    // uploads return.
                    DirIdUpload = resp;
                }
                else if (uploadType == "DIRIDPICK")
                {
                    docType = DocumentTypes.IDENTIFICATION;
                    toUpload = await _identityService.PickFile();
                    if (await FileSizeLimitMessage(toUpload))
                    { 
                        base64 = toUpload.Base64;
                        var resp = await _identityService.RegisterCustomerDocuments(Application.ApplicationFormId, base64, docType, uploadType + "_" + Application.ApplicationFormId.ToString() + "_" + toUpload.FileName, ec.UserProfile.Id);
                        DirIdUpload = resp;
                    }
                }
                else if (uploadType == "FICACAPTURE")
                {
                    docType = DocumentTypes.PROOF_OF_ADDRESS;
                    base64 = await _identityService.GalaryPickOrCapture(Application.ApplicationFormId.ToString(), MediaMode.CAMERA_UPLOAD);
                    var resp = await _identityService.RegisterCustomerDocuments(Application.ApplicationFormId, base64, docType, uploadType + "_" + Application.ApplicationFormId.ToString() + ".jpg", ec.UserProfile.Id);
                    // The FICA capture maps to the PROOF_OF_ADDRESS document type. Its result
                    // latches FicaUpload in the same way.
                    FicaUpload = resp;
                }
                else if (uploadType == "FICAPICK")
                {
                    docType = DocumentTypes.PROOF_OF_ADDRESS;
                    toUpload = await _identityService.PickFile();

                    if (await FileSizeLimitMessage(toUpload))
                    { 
                        base64 = toUpload.Base64;
                        var resp = await _identityService.RegisterCustomerDocuments(Application.ApplicationFormId, base64, docType, uploadType + "_" + Application.ApplicationFormId.ToString() + "_" + toUpload.FileName, ec.UserProfile.Id);
                        FicaUpload = resp;
                    }
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                // IsBusy is cleared on failure too. The exception text is added to the message so
                // the user sees the cause.
                IsBusy = false;
                await ShowSimpleBasicDialog(NotificationType.Error, "Error uploading document. " + ex.Message);
            }
        }

        /// <summary>
        /// Bound to the visibility toggle image. The IsPassword setter rewrites it, so it should
        /// not be set on its own.
        /// </summary>
        public string PasswordVisibilityImage
        {
            get { return _passwordVisibilityImage; }
            set
            {
                _passwordVisibilityImage = value;
                RaisePropertyChanged(() => PasswordVisibilityImage);
            }
        }

        /// <summary>
        /// Only flips IsPassword. The IsPassword setter updates the image.
        /// </summary>
        public async Task TogglePasswordVisibilityAsync()
        {
            IsPassword = !IsPassword;
        }

        /// <summary>
        /// This setter has no equality guard, so it always raises a change and rewrites the image.
        /// True maps to pass_not_visible and false to pass_visible.
        /// </summary>
        public bool IsPassword
        {
            get { return _isPassword; }
            set
            {
                _isPassword = value;
                RaisePropertyChanged(() => IsPassword);

                if (IsPassword)
                    PasswordVisibilityImage = "pass_not_visible";
                else
                    PasswordVisibilityImage = "pass_visible";
            }
        }

        public CustomerApplicationSteps ActiveStep { get; set; }

        /// <summary>
        /// The getter creates an empty model on first read or after null is assigned, so callers
        /// can read ApplicationTypeId or StatusId without checking for null.
        /// </summary>
        public CustomerApplicationModel _Application;
        public CustomerApplicationModel Application
        {
            get
            {
                if (_Application == null)
                    _Application = new CustomerApplicationModel();
                return _Application;
            }
            set
            {
                if (_Application == value)
                    return;
                _Application = value;
                RaisePropertyChanged(() => Application);
            }
        }

        /// <summary>
        /// This property also creates an empty instance lazily, so bindings never read null from
        /// it.
        /// </summary>
        public ApplicationForUserResponse _ApplicationForUserResponse;
        public ApplicationForUserResponse ApplicationForUserResponse
        {
            get
            {
                if (_ApplicationForUserResponse == null)
                    _ApplicationForUserResponse = new ApplicationForUserResponse();
                return _ApplicationForUserResponse;
            }
            set
            {
                if (_ApplicationForUserResponse == value)
                    return;
                _ApplicationForUserResponse = value;
                RaisePropertyChanged(() => ApplicationForUserResponse);
            }
        }

        /// <summary>
        /// Each case validates the screen being left, saves the whole application with
        /// RegisterCustomerRegistration and calls ToggleVisibility to show the next panel. When
        /// validation fails, a warning is shown and the current panel stays. Any exception from a
        /// validator or the service lands in the catch at the end, where it is reported with a
        /// message.
        /// </summary>
        public async Task NavigateApplicationAsync(CustomerApplicationSteps step)
        {
            try
            {
                IsBusy = true;
                bool isValid = false;

                switch (step)
                {
                    // STEPS moves straight on to the registration panel.
                    case CustomerApplicationSteps.STEPS:
                        isValid = true;
                        await ToggleVisibility(CustomerApplicationSteps.REGISTER);
                        break;
                    case CustomerApplicationSteps.REGISTER:
                        // The email mismatch failure is appended to the validator's own failure
                        // list, so a single dialog shows both kinds of problem. Registration goes
                        // ahead only when that combined list is empty. For example, valid fields
                        // with a differing confirm email give one entry: a warning is shown and
                        // Register is not called.
                        var validateResult = await _registrationValidations.ValidateAsync(this);
                        var validations = validateResult.Errors;
                        if (CustomerRegistration.ConfirmEmailAddress != CustomerRegistration.EmailAddress)
                        {
                            validations.Add(new FluentValidation.Results.ValidationFailure("", "Email addresses do not match. Re-enter and try again."));
                        }
                        if (validations.Count == 0 )
                        {
                            isValid = validateResult.IsValid;

                            // Spaces are removed from the mobile number before it is sent, so "12
                            // 34 56" is stored and registered as "123456". The change stays in
                            // CustomerRegistration.
                            CustomerRegistration.CellNo = CustomerRegistration.CellNo.Replace(" ", "");
                            await _identityService.Register(CustomerRegistration);
                            await ShowSimpleBasicDialog(NotificationType.Success, "You have successfully registered. Please check your email or SMS for your OTP to continue.\nYour username:\n" + CustomerRegistration.EmailAddress);
                        }
                        else
                        {
                            await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, validations));
                        }

                        if (isValid)
                        {
                            // The password panel opens, but CurrentStep is not changed here.
                            // Unless CurrentStep was CONTINUE_APPLICATION, the VerifyOTP command
                            // on that panel checks the code that registration sent rather than
                            // requesting a new one.
                            await ToggleVisibility(CustomerApplicationSteps.SETPASSWORD);
                        }
                        break;
                    case CustomerApplicationSteps.SETPASSWORD:
                        // The validator's rules run first. The password equality check runs only
                        // after they pass, so a mismatch is reported only once everything else is
                        // valid. The != comparison is ordinal, so case and trailing spaces count.
                        var result = await _passwordValidations.ValidateAsync(this);

                        if (result.IsValid)
                        {
                            if (Password != ConfirmPassword)
                            {
                                await ShowSimpleBasicDialog(NotificationType.Warning, "Password and Confirm password does not match.");
                            }
                            else
                            {
                                isValid = await SetPasswordAsync();

                            }
                        }
                        else
                        {
                            await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, result.Errors));
                        }

                        if (isValid)
                        {
                            // TERMS has no panel; ToggleVisibility pops to the root page.
                            // SetPasswordAsync has already reset navigation and switched to login
                            // by this point.
                            await ToggleVisibility(CustomerApplicationSteps.TERMS);
                        }
                        break;
                    case CustomerApplicationSteps.APPLICATION_PERSONAL_OR_BUSINESS:
                        isValid = true;
                        if (isValid)
                        {
                            // The type stored earlier decides the screen, so this command can
                            // return the user to the right basic-details form without asking
                            // again.
                            if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                                await ToggleVisibility(CustomerApplicationSteps.APPLICATION_BASIC_BUSINESS);
                            else
                                await ToggleVisibility(CustomerApplicationSteps.APPLICATION_BASIC_PERSONAL);
                        }
                        break;
                    case CustomerApplicationSteps.BUSINESSPERSONAL:
                        isValid = true;
                        if (isValid)
                        {
                            await ToggleVisibility(CustomerApplicationSteps.BUSINESSPERSONAL);
                        }
                        break;
                    case CustomerApplicationSteps.APPLICATION_BASIC_BUSINESS:
                        // The type is set before ToggleVisibility because ToggleVisibility reads
                        // it for the step subtitle.
                        Application.ApplicationTypeId = (int)EnumCustomerApplicationType.BUSINESS;
                        await ToggleVisibility(CustomerApplicationSteps.APPLICATION_BASIC_BUSINESS);
                        isValid = true;
                        break;
                    case CustomerApplicationSteps.APPLICATION_BASIC_PERSONAL:
                        Application.ApplicationTypeId = (int)EnumCustomerApplicationType.PERSONAL;
                        await ToggleVisibility(CustomerApplicationSteps.APPLICATION_BASIC_PERSONAL);
                        isValid = true;
                        break;
                    case CustomerApplicationSteps.APPLICATION_ADDRESS:
                        // The basic-details validator guards the move to the address screen. The
                        // whole application is saved before the panel changes, so a save that
                        // throws leaves the user on basic details.
                        var basicDetailResult = await _regBasicValidations.ValidateAsync(this);
                        if (basicDetailResult.IsValid)
                        {
                            isValid = true;
                            await _identityService.RegisterCustomerRegistration(Application);
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_ADDRESS);
                        }
                        else
                        {
                            await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, basicDetailResult.Errors));
                        }
                        break;
                    case CustomerApplicationSteps.APPLICATION_BANKING_BACK:
                        // Personal applications have no banking screen, so going back from their
                        // next screen returns to address, while business goes back to banking.
                        if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_BANKING);
                        else
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_ADDRESS);
                        break;
                    case CustomerApplicationSteps.APPLICATION_BANKING:
                        // Both address validators always run. Because && binds tighter than ||,
                        // the condition passes for BUSINESS with a valid business address or for
                        // PERSONAL with a valid personal address. A type that is neither always
                        // fails, and its error list comes from the personal validator.
                        var resultAddressValidations = await _regAddressValidations.ValidateAsync(this);
                        var resultAddressPersonalValidations = await _regAddressPersonalValidations.ValidateAsync(this);
                        if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS && resultAddressValidations.IsValid || Application.ApplicationTypeId == (int)EnumCustomerApplicationType.PERSONAL && resultAddressPersonalValidations.IsValid)
                        {
                            await _identityService.RegisterCustomerRegistration(Application);
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_BANKING);
                        }
                        else
                        {
                            // Only the failures for the active type are shown. The other
                            // validator's results are discarded.
                            string errors = string.Empty;
                            if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)

                                errors = string.Join(Environment.NewLine, resultAddressValidations.Errors);

                            else

                                errors = string.Join(Environment.NewLine, resultAddressPersonalValidations.Errors);

                            // The errors were already joined line by line. Wrapping them in a
                            // one-element array passes the same text through unchanged.
                            await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, new string[] { errors }));
                        }
                        isValid = true;
                        break;
                    case CustomerApplicationSteps.CONTACT_OR_DOCUMENTUPLOAD:
                        // The banking fields are validated before the save. A business application
                        // then goes to contact details; a personal one goes straight to document
                        // upload.
                        var bankingDetailValidation = await _regBankingValidations.ValidateAsync(this);
                        if (bankingDetailValidation.IsValid)
                        {
                            await _identityService.RegisterCustomerRegistration(Application);
                            if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                                await ToggleVisibility(CustomerApplicationSteps.APPLICATION_CONTACT);
                            else
                                await ToggleVisibility(CustomerApplicationSteps.APPLICATION_DOCUMENTUPLOAD);
                        }
                        else
                        {
                            await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, bankingDetailValidation.Errors));
                        }
                        isValid = true;
                        break;
                    case CustomerApplicationSteps.CONTACT_OR_BANKING:
                        // No validation and no save. This is back navigation to contact for
                        // business or to address for personal.
                        if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_CONTACT);
                        else
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_ADDRESS);
                        isValid = true;
                        break;
                    case CustomerApplicationSteps.APPLICATION_CONTACT:
                        {
                            // This case uses the banking validator as well, then re-shows the
                            // contact panel through ContactInfoStep after saving.
                            var validation = await _regBankingValidations.ValidateAsync(this);
                            if (validation.IsValid)
                            {
                                await _identityService.RegisterCustomerRegistration(Application);
                                await ToggleVisibility(CustomerApplicationSteps.APPLICATION_CONTACT);
                            }
                            else
                            {
                                await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, validation.Errors));
                            }
                            isValid = true;
                            break;
                        }
                    case CustomerApplicationSteps.APPLICATION_DOCUMENTUPLOAD:
                        // The persons validator checks the contact-details screen before the
                        // document-upload panel is shown.
                        var resultPersonsValidations = await _regPersonsValidations.ValidateAsync(this);
                        if (resultPersonsValidations.IsValid)
                        {
                            await _identityService.RegisterCustomerRegistration(Application);
                            await ToggleVisibility(CustomerApplicationSteps.APPLICATION_DOCUMENTUPLOAD);
                        }
                        else
                        {
                            await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, resultPersonsValidations.Errors));
                        }
                        isValid = true;
                        break;
                    case CustomerApplicationSteps.APPLICATION_COMPLETE:
                        // Submission is possible only when StatusId is 6. Any other status does
                        // nothing here and shows no message. InitializeAsync also sends an
                        // application in any other status straight to the complete screen.
                        if (Application.StatusId == 6)
                        {
                            var errorMessagess = string.Empty;

                            // The company registration document is required only for business
                            // applications; FICA and the ID document are required for every type.
                            // For example, a personal application with FICA uploaded but no ID
                            // produces the single line "Please upload Director ID document.",
                            // while a business application missing all three gets three lines.
                            if (!Ck12Upload && Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                                errorMessagess += "Please upload Company registration document.\n";

                            if (!FicaUpload)
                                errorMessagess += "Please upload FICA document.\n";

                            if (!DirIdUpload)
                                errorMessagess += "Please upload Director ID document.\n";

                            if (errorMessagess == string.Empty)
                            {
                                //application submit
                                Application.Submit = true;
                                // Submit is set on the model before this save, so the save itself
                                // carries the submission. The complete panel is shown only after
                                // the save returns.
                                await _identityService.RegisterCustomerRegistration(Application);
                                await ToggleVisibility(CustomerApplicationSteps.APPLICATION_COMPLETE);
                                isValid = true;
                            }
                            else
                            {
                                await ShowSimpleBasicDialog(NotificationType.Warning, string.Join(Environment.NewLine, new string[] { errorMessagess }));
                            }
                        }
                        break;

                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                // This is a case-sensitive substring test on the exception message. Any other
                // failure, including one from validation, gets the generic text.
                if (ex.Message.Contains("duplicate"))
                {
                    await TrackErrorShowDialog(ex, "Registration email address already in use.");
                }
                else
                {
                    await TrackErrorShowDialog(ex, "An error occurred performing this operation.");
                }
            }
        }

        /// <summary>
        /// Opens a chat with a fixed support number and the pre-filled text "QUERY:". An
        /// unsupported device and any other failure both show the same not-supported dialog.
        /// </summary>
        private async Task EmailSupportAsync()
        {
            try
            {
                var helpInfo = "QUERY:";
                Chat.Open("+27000000000", helpInfo);
            }
            catch (FeatureNotSupportedException ex)
            {
                await ShowSimpleDialog(NotificationType.Error, "WhatsApp is not supported on this device", "Not supported");
            }
            catch (Exception ex)
            {
                await ShowSimpleDialog(NotificationType.Error, "WhatsApp is not supported on this device", "Not supported");
            }
        }
        /// <summary>
        /// navigationData can be a bare step or an InitCustomerApplication carrying both a step and
        /// Source. Any other value leaves CurrentStep and Source as they were. Whatever step
        /// results, ToggleVisibility runs at the end, so TERMS or a step without a case pops to the
        /// root page.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {

            if (navigationData is CustomerApplicationSteps)
            {
                var step = (CustomerApplicationSteps)navigationData;
                CurrentStep = step;

            }
            else if (navigationData is InitCustomerApplication)
            {
                var init = (InitCustomerApplication)navigationData;
                CurrentStep = init.Step;
                Source = init.Source;

            }

            if (CurrentStep == CustomerApplicationSteps.BUSINESSPERSONAL)
            {
                // The saved application replaces the local model. If the service returns null, the
                // Application getter hands back a fresh empty model on the next read.
                Application = await _identityService.GetUserApplication();
                if (Application != null && Application.ApplicationTypeId != 0)
                {
                    Application.ApplicationTypeId = Application.ApplicationTypeId;
                }

                // Only an application in status 6 stays on the business-or-personal screen. Any
                // other status switches to the complete screen before the panels are set.
                if (Application != null && Application.StatusId != 6)
                {
                    CurrentStep = CustomerApplicationSteps.APPLICATION_COMPLETE;
                }
            }


            await ToggleVisibility(CurrentStep);
        }

        /// <summary>
        /// The request-OTP button is cleared first and then recomputed from the current step and
        /// email. After that, the account type whose name matches the stored AccountType is
        /// selected; with no match it becomes null.
        /// </summary>
        public async Task OnApearingAsync()
        {
            IsEnabledRequestOtp = false;
            CanRequestOtpAsync();
            try
            {
                // FirstOrDefault throws ArgumentNullException when AccountTypes is null. That
                // failure, like any other here, is only written to debug output.
                Application.SelectedAccountType = Application.AccountTypes.FirstOrDefault(t => t.AccountTypeName == Application.AccountType);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Clears the logged-in profile and removes the stored username and password from secure
        /// storage, so no saved sign-in remains. It then shows the login page and pops the stack to
        /// its root.
        /// </summary>
        private async Task Logout()
        {

            _identityService.ResetLoggedInProfile();

            //clear stored creds
            SecureStorage.Remove("username");
            SecureStorage.Remove("password");

            NavigationService.SwitchDetailPage(ViewModelLocator.Resolve<LoginViewModel>());
            NavigationService.PopToRootAsync(false);
        }

        /// <summary>
        /// Each case that shows a panel sets all eleven panel flags, turning one on and the rest
        /// off, so one section shows whatever was visible before. These cases also reset the OTP
        /// and password enablement flags. Cases that branch on ApplicationTypeId read it at call
        /// time, so the type must be set before the call.
        /// </summary>
        private async Task ToggleVisibility(CustomerApplicationSteps step)
        {
            switch (step)
            {
                case CustomerApplicationSteps.STEPS:
                    this.IsVisibleSteps = true;
                    IsVisibleSetPassword = false;
                    IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    // With the username entry disabled, the IsEnabledUserName setter turns on the
                    // read-only label instead.
                    this.IsEnabledUserName = false;
                    this.IsVisibleTerms = false;
                    this.CanSetPassword = false;
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = false;
                    this.IsVisibleComplete = false;
                    this.StepText = "My SYVELIA Journey";
                    break;
                case CustomerApplicationSteps.REGISTER:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = true;
                    this.IsEnabledUserName = false;
                    this.CanSetPassword = false;
                    this.IsVisibleTerms = false;
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = false;
                    this.IsVisibleComplete = false;
                    this.StepText = "Registration";
                    break;
                // OTP checking is enabled while requesting a new OTP and entering a password are
                // disabled. CanSetPassword becomes true only after VerifyOtpAsync accepts a code.
                case CustomerApplicationSteps.SETPASSWORD:
                    this.IsVisibleSteps = false;
                    this.CanSetPassword = false;
                    this.IsVisibleSetPassword = true;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsEnabledUserName = false;
                    this.IsVisibleRegister = false;
                    this.IsVisibleTerms = false;
                    this.CanVerifyOTP = true;
                    this.IsEnabledRequestOtp = false;
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = false;
                    this.IsVisibleComplete = false;
                    this.StepText = "Create Your Password";
                    break;
                case CustomerApplicationSteps.TERMS:
                    await NavigationService.PopToRootAsync(false);
                    break;
                case CustomerApplicationSteps.BUSINESSPERSONAL:
                    this.IsVisibleSteps = false;
                    this.CanSetPassword = false;
                    this.IsVisibleSetPassword = false;
                    this.IsVisibleBusinessPersonal = true;
                    this.IsVisibleRegister = false;
                    this.IsEnabledUserName = false;
                    this.IsVisibleTerms = false;
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = false;
                    this.IsVisibleComplete = false;
                    this.StepText = "Choose your application type";
                    break;
                // This reuses the set-password panel in request mode. The username becomes
                // editable, checking is disabled, and the button text changes to "Request new
                // OTP". The request button stays off until CanRequestOtpAsync finds a valid email.
                case CustomerApplicationSteps.CONTINUE_APPLICATION:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = true;
                    CanSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    this.CanVerifyOTP = false; //update to false to request new OTP
                    this.IsVisibleTerms = false;
                    this.IsEnabledUserName = true;
                    this.IsEnabledRequestOtp = false;//update to false to request new OTP
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleComplete = false;
                    this.IsVisibleDocumentUpload = false;
                    this.StepText = Source == "forgotpassword" ? "Forgot Password" : "Continue Application";
                    // OTPText is changed only here. No other case sets it back to "Validate OTP".
                    OTPText = "Request new OTP";
                    break;
                case CustomerApplicationSteps.APPLICATION_BASIC_BUSINESS:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = false;
                    CanSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    this.CanVerifyOTP = false; //update to false to request new OTP
                    this.IsVisibleTerms = false;
                    this.IsEnabledUserName = false;
                    this.IsEnabledRequestOtp = false;//update to false to request new OTP
                    this.IsVisibleBasicDetails = true;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleComplete = false;
                    this.IsVisibleDocumentUpload = false;
                    this.StepText = "Basic Details";
                    // The business subtitle counts five screens: basic, address, banking, contact
                    // and documents.
                    if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                        this.StepSubText = "Step 1 of 5";
                    else
                        this.StepSubText = "Step 1 of 4";
                    // These assignments restore the business labels and extra fields, undoing
                    // anything the personal branch changed earlier.
                    NameBasicDisplay = "Registered Company Name";
                    SurnameBasicDisplay = "Trading Name";
                    IDBasicDisplay = "Registration Number";
                    EmailBasicDisplay = "Company Email";
                    IsVisibleDirectorFullName = true;
                    IsVisibleVatNumber = true;
                    IsVisibleHeadOfficeDetail = true;
                    break;
                case CustomerApplicationSteps.APPLICATION_BASIC_PERSONAL:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = false;
                    CanSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    this.CanVerifyOTP = false; //update to false to request new OTP
                    this.IsVisibleTerms = false;
                    this.IsEnabledUserName = false;
                    this.IsEnabledRequestOtp = false;//update to false to request new OTP
                    this.IsVisibleBasicDetails = true;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleComplete = false;
                    this.IsVisibleDocumentUpload = false;
                    this.StepText = "Basic Details";
                    // The personal subtitle counts three screens: basic, address and documents.
                    // The type was set to PERSONAL just before this call, so the else branch
                    // applies.
                    if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                        this.StepSubText = "Step 1 of 5";
                    else
                        this.StepSubText = "Step 1 of 3";
                    NameBasicDisplay = "First Name";
                    SurnameBasicDisplay = "Last Name";
                    IDBasicDisplay = "ID Number";
                    EmailBasicDisplay = "Email";
                    // The director name, VAT number and head-office fields are hidden for personal
                    // applications.
                    IsVisibleDirectorFullName = false;
                    IsVisibleHeadOfficeDetail = false;
                    IsVisibleVatNumber = false;
                    break;
                case CustomerApplicationSteps.APPLICATION_ADDRESS:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = false;
                    CanSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    this.CanVerifyOTP = false; //update to false to request new OTP
                    this.IsVisibleTerms = false;
                    this.IsEnabledUserName = false;
                    this.IsEnabledRequestOtp = false;//update to false to request new OTP
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = true;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = false;
                    this.IsVisibleComplete = false;
                    this.StepText = "Address";
                    // The address screen is step 2 of 5 for business and step 2 of 3 otherwise.
                    if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                        this.StepSubText = "Step 2 of 5";
                    else
                        this.StepSubText = "Step 2 of 3";
                    break;
                case CustomerApplicationSteps.APPLICATION_BANKING:
                    // A personal application has no banking screen, so the else branch shows
                    // document upload as step 3 of 3. It also hides the company registration
                    // upload and relabels the ID field "ID/Passport".
                    if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                    {
                        this.IsVisibleSteps = false;
                        this.IsVisibleSetPassword = false;
                        CanSetPassword = false;
                        this.IsVisibleBusinessPersonal = false;
                        this.IsVisibleRegister = false;
                        this.CanVerifyOTP = false; //update to false to request new OTP
                        this.IsVisibleTerms = false;
                        this.IsEnabledUserName = false;
                        this.IsEnabledRequestOtp = false;//update to false to request new OTP
                        this.IsVisibleBasicDetails = false;
                        this.IsVisibleAddress = false;
                        this.IsVisibleBanking = true;
                        this.IsVisibleContact = false;
                        this.IsVisibleDocumentUpload = false;
                        this.IsVisibleComplete = false;
                        this.StepText = "Banking";
                        this.StepSubText = "Step 3 of 5";
                    }
                    else
                    {
                        this.IsVisibleSteps = false;
                        this.IsVisibleSetPassword = false;
                        CanSetPassword = false;
                        this.IsVisibleBusinessPersonal = false;
                        this.IsVisibleRegister = false;
                        this.CanVerifyOTP = false; //update to false to request new OTP
                        this.IsVisibleTerms = false;
                        this.IsEnabledUserName = false;
                        this.IsEnabledRequestOtp = false;//update to false to request new OTP
                        this.IsVisibleBasicDetails = false;
                        this.IsVisibleAddress = false;
                        this.IsVisibleBanking = false;
                        this.IsVisibleContact = false;
                        this.IsVisibleDocumentUpload = true;
                        this.IsVisibleComplete = false;
                        this.StepText = "Document Upload";
                        if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                            this.StepSubText = "Step 5 of 5";
                        else
                            this.StepSubText = "Step 3 of 3";
                        if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                        {
                            IsVisibleCK12Upload = true;
                            DocUploadIdDisplay = "Director ID";
                        }
                        else
                        {
                            IsVisibleCK12Upload = false;
                            DocUploadIdDisplay = "ID/Passport";
                        }
                    }
                    break;
                case CustomerApplicationSteps.APPLICATION_CONTACT:
                    // The contact panel logic depends on the application type and is delegated to
                    // ContactInfoStep.
                    await ContactInfoStep();
                    break;
                case CustomerApplicationSteps.APPLICATION_DOCUMENTUPLOAD:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = false;
                    CanSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    this.CanVerifyOTP = false; //update to false to request new OTP
                    this.IsVisibleTerms = false;
                    this.IsEnabledUserName = false;
                    this.IsEnabledRequestOtp = false;//update to false to request new OTP
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = true;
                    this.IsVisibleComplete = false;
                    this.StepText = "Document Upload";
                    this.StepSubText = "Step 5 of 5";
                    // The subtitle is chosen by type: 5 of 5 for business, 3 of 3 otherwise.
                    if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                        this.StepSubText = "Step 5 of 5";
                    else
                        this.StepSubText = "Step 3 of 3";
                    // The company registration upload is shown only for business, which matches
                    // the check in APPLICATION_COMPLETE.
                    if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                    {
                        IsVisibleCK12Upload = true;
                        DocUploadIdDisplay = "Director ID";
                    }
                    else
                    {
                        IsVisibleCK12Upload = false;
                        DocUploadIdDisplay = "ID/Passport";
                    }
                    break;
                // This is the final panel with fixed text. It is shown after a submit or by
                // InitializeAsync for an application not in status 6.
                case CustomerApplicationSteps.APPLICATION_COMPLETE:
                    this.IsVisibleSteps = false;
                    this.IsVisibleSetPassword = false;
                    CanSetPassword = false;
                    this.IsVisibleBusinessPersonal = false;
                    this.IsVisibleRegister = false;
                    this.CanVerifyOTP = false; //update to false to request new OTP
                    this.IsVisibleTerms = false;
                    this.IsEnabledUserName = false;
                    this.IsEnabledRequestOtp = false;//update to false to request new OTP
                    this.IsVisibleBasicDetails = false;
                    this.IsVisibleAddress = false;
                    this.IsVisibleBanking = false;
                    this.IsVisibleContact = false;
                    this.IsVisibleDocumentUpload = false;
                    this.IsVisibleComplete = true;
                    this.StepText = "Application Complete";
                    this.StepSubText = "What now ?";
                    break;
                default:
                    // TERMS and any step without a case of its own end up at the navigation root.
                    await NavigationService.PopToRootAsync(false);
                    break;
            }
        }

        /// <summary>
        /// A business application shows the contact panel as step 4 of 5. Any other type shows the
        /// document-upload panel under the "Contact Details" heading with the subtitle "Step 3 of
        /// 4".
        /// </summary>
        private async Task ContactInfoStep()
        {
            if (Application.ApplicationTypeId != (int)EnumCustomerApplicationType.BUSINESS)
            {
                this.IsVisibleSteps = false;
                this.IsVisibleSetPassword = false;
                CanSetPassword = false;
                this.IsVisibleBusinessPersonal = false;
                this.IsVisibleRegister = false;
                this.CanVerifyOTP = false; //update to false to request new OTP
                this.IsVisibleTerms = false;
                this.IsEnabledUserName = false;
                this.IsEnabledRequestOtp = false;//update to false to request new OTP
                this.IsVisibleBasicDetails = false;
                this.IsVisibleAddress = false;
                this.IsVisibleBanking = false;
                this.IsVisibleContact = false;
                this.IsVisibleDocumentUpload = true;
                this.IsVisibleComplete = false;
                this.StepText = "Contact Details";

                if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                    this.StepSubText = "Step 4 of 5";
                else
                    this.StepSubText = "Step 3 of 4";
            }
            else
            {
                this.IsVisibleSteps = false;
                this.IsVisibleSetPassword = false;
                CanSetPassword = false;
                this.IsVisibleBusinessPersonal = false;
                this.IsVisibleRegister = false;
                this.CanVerifyOTP = false; //update to false to request new OTP
                this.IsVisibleTerms = false;
                this.IsEnabledUserName = false;
                this.IsEnabledRequestOtp = false;//update to false to request new OTP
                this.IsVisibleBasicDetails = false;
                this.IsVisibleAddress = false;
                this.IsVisibleBanking = false;
                this.IsVisibleContact = true;
                this.IsVisibleDocumentUpload = false;
                this.IsVisibleComplete = false;
                this.StepText = "Contact Details";

                this.StepSubText = "Step 4 of 5";
                if (Application.ApplicationTypeId == (int)EnumCustomerApplicationType.BUSINESS)
                    this.StepSubText = "Step 4 of 5";
                else
                    this.StepSubText = "Step 3 of 4";
            }
        }

        private async Task ClickThroughOrderSearchAsync() { }

        private CustomerUserRegistrationModel _CustomerRegistration;
        /// <summary>
        /// The getter creates an empty registration model lazily, so the REGISTER and OTP code can
        /// read EmailAddress and CellNo without checking for null.
        /// </summary>
        public CustomerUserRegistrationModel CustomerRegistration
        {
            get
            {
                if (_CustomerRegistration == null)
                    _CustomerRegistration = new CustomerUserRegistrationModel();
                return _CustomerRegistration;
            }
            set
            {
                if (_CustomerRegistration == value)
                    return;
                _CustomerRegistration = value;
                RaisePropertyChanged(() => CustomerRegistration);
            }
        }

        private CustomerApplicationSteps _currentStep;
        /// <summary>
        /// Changed only by InitializeAsync and VerifyOtpAsync. Panel switches in
        /// NavigateApplicationAsync leave it as it was, so it tells which OTP mode is active, not
        /// which panel is showing.
        /// </summary>
        public CustomerApplicationSteps CurrentStep
        {
            get { return _currentStep; }
            set
            {
                if (_currentStep == value)
                    return;

                _currentStep = value;
                RaisePropertyChanged(() => CurrentStep);
            }
        }

        private string _source;
        /// <summary>
        /// Compared only with "forgotpassword" to choose message and heading wording. Any other
        /// value, including null, gives the application wording.
        /// </summary>
        public string Source
        {
            get { return _source; }
            set
            {
                if (_source == value)
                    return;

                _source = value;
                RaisePropertyChanged(() => Source);
            }
        }

        private string _otp;
        /// <summary>
        /// Holds the code as typed. VerifyOtpAsync removes spaces from it after validation, which
        /// raises a change and rewrites the bound entry.
        /// </summary>
        public string OTP
        {
            get
            {
                return _otp;
            }
            set
            {
                if (_otp == value)
                    return;
                _otp = value;
                RaisePropertyChanged(() => OTP);
            }
        }

        private int _cursorPosition;
        public int CursorPosition
        {
            get
            {
                return _cursorPosition;
            }
            set
            {
                if (_cursorPosition == value)
                    return;
                _cursorPosition = value;
                RaisePropertyChanged(() => CursorPosition);
            }
        }

        private string _token;
        /// <summary>
        /// The string form of the ValidateOtp result. SetPasswordAsync needs it non-empty and
        /// parseable by new Guid; otherwise no password is set.
        /// </summary>
        public string Token
        {
            get { return _token; }
            set
            {
                if (_token == value)
                    return;
                _token = value;
                RaisePropertyChanged(() => Token);
            }
        }

        private string _password;
        /// <summary>
        /// Compared with ConfirmPassword by ordinal string inequality in the SETPASSWORD case, and
        /// sent with it to the service.
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password == value)
                    return;
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        private string _confirmPassword;
        public string ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }
            set
            {
                if (_confirmPassword == value)
                    return;
                _confirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
            }
        }

        private string _stepText;
        /// <summary>
        /// Headings are written by ToggleVisibility. Cases without a numbered step leave
        /// StepSubText as the previous panel set it.
        /// </summary>
        public string StepText
        {
            get
            {
                return _stepText;
            }
            set
            {
                if (_stepText == value)
                    return;
                _stepText = value;
                RaisePropertyChanged(() => StepText);
            }
        }

        private string _stepSubText;
        public string StepSubText
        {
            get
            {
                return _stepSubText;
            }
            set
            {
                if (_stepSubText == value)
                    return;
                _stepSubText = value;
                RaisePropertyChanged(() => StepSubText);
            }
        }

        /// <summary>
        /// Shows "Validate OTP" until the continue-application panel switches it to "Request new
        /// OTP".
        /// </summary>
        public string OTPText
        {
            get
            {
                return _OTPText;
            }
            set
            {
                if (_OTPText == value)
                    return;
                _OTPText = value;
                RaisePropertyChanged(() => OTPText);
            }
        }

        /// <summary>
        /// This and the next three labels are switched between business and personal wording by the
        /// two basic-details cases in ToggleVisibility.
        /// </summary>
        public string NameBasicDisplay
        {
            get
            {
                return _NameBasicDisplay;
            }
            set
            {
                if (_NameBasicDisplay == value)
                    return;
                _NameBasicDisplay = value;
                RaisePropertyChanged(() => NameBasicDisplay);
            }
        }

        public string SurnameBasicDisplay
        {
            get
            {
                return _SurnameBasicDisplay;
            }
            set
            {
                if (_SurnameBasicDisplay == value)
                    return;
                _SurnameBasicDisplay = value;
                RaisePropertyChanged(() => SurnameBasicDisplay);
            }
        }

        public string IDBasicDisplay
        {
            get
            {
                return _IDBasicDisplay;
            }
            set
            {
                if (_IDBasicDisplay == value)
                    return;
                _IDBasicDisplay = value;
                RaisePropertyChanged(() => IDBasicDisplay);
            }
        }

        public string EmailBasicDisplay
        {
            get
            {
                return _EmailBasicDisplay;
            }
            set
            {
                if (_EmailBasicDisplay == value)
                    return;
                _EmailBasicDisplay = value;
                RaisePropertyChanged(() => EmailBasicDisplay);
            }
        }

        /// <summary>
        /// Reads "Director ID" for business and "ID/Passport" otherwise. It is set wherever the
        /// document-upload panel is shown.
        /// </summary>
        public string DocUploadIdDisplay
        {
            get
            {
                return _DocUploadIdDisplay;
            }
            set
            {
                if (_DocUploadIdDisplay == value)
                    return;
                _DocUploadIdDisplay = value;
                RaisePropertyChanged(() => DocUploadIdDisplay);
            }
        }

        /// <summary>
        /// The director name, VAT and head-office flags are true only on the business basic-details
        /// screen, or until the personal screen is first shown.
        /// </summary>
        public bool IsVisibleDirectorFullName
        {
            get
            {
                return _IsVisibleDirectorFullName;
            }
            set
            {
                if (_IsVisibleDirectorFullName == value)
                    return;
                _IsVisibleDirectorFullName = value;
                RaisePropertyChanged(() => IsVisibleDirectorFullName);
            }
        }

        public bool IsVisibleVatNumber
        {
            get
            {
                return _IsVisibleVatNumber;
            }
            set
            {
                if (_IsVisibleVatNumber == value)
                    return;
                _IsVisibleVatNumber = value;
                RaisePropertyChanged(() => IsVisibleVatNumber);
            }
        }

        public bool IsVisibleHeadOfficeDetail
        {
            get
            {
                return _IsVisibleHeadOfficeDetail;
            }
            set
            {
                if (_IsVisibleHeadOfficeDetail == value)
                    return;
                _IsVisibleHeadOfficeDetail = value;
                RaisePropertyChanged(() => IsVisibleHeadOfficeDetail);
            }
        }

        /// <summary>
        /// On for business and off otherwise. It is set together with DocUploadIdDisplay.
        /// </summary>
        public bool IsVisibleCK12Upload
        {
            get
            {
                return _IsVisibleCK12Upload;
            }
            set
            {
                if (_IsVisibleCK12Upload == value)
                    return;
                _IsVisibleCK12Upload = value;
                RaisePropertyChanged(() => IsVisibleCK12Upload);
            }
        }
        private bool _CanAgreeTerms;
        /// <summary>
        /// Read by the CanAgreeTermsChecked setter: while this is false, ticking the agreement box
        /// shows a warning.
        /// </summary>
        public bool CanAgreeTerms
        {
            get
            {
                return _CanAgreeTerms;
            }
            set
            {
                if (_CanAgreeTerms == value)
                    return;
                _CanAgreeTerms = value;
                RaisePropertyChanged(() => CanAgreeTerms);
            }
        }

        public bool CanVerifyOTP
        {
            get
            {
                return _CanVerifyOTP;
            }
            set
            {
                if (_CanVerifyOTP == value)
                    return;
                _CanVerifyOTP = value;
                RaisePropertyChanged(() => CanVerifyOTP);
            }
        }

        private bool _CanSetPassword;
        /// <summary>
        /// True only after a successful OTP check. Every panel case in ToggleVisibility except
        /// TERMS clears it again.
        /// </summary>
        public bool CanSetPassword
        {
            get
            {
                return _CanSetPassword;
            }
            set
            {
                if (_CanSetPassword == value)
                    return;
                _CanSetPassword = value;
                RaisePropertyChanged(() => CanSetPassword);
            }
        }

        private bool _CanAgreeTermsChecked;
        public bool CanAgreeTermsChecked
        {
            get
            {
                return _CanAgreeTermsChecked;
            }
            set
            {
                if (_CanAgreeTermsChecked == value)
                    return;
                _CanAgreeTermsChecked = value;
                RaisePropertyChanged(() => CanAgreeTermsChecked);
                // The warning is shown but the tick is kept, so CanAgreeTermsChecked stays true
                // after the message.
                if (CanAgreeTermsChecked && !CanAgreeTerms)
                {
                    ShowSimpleBasicDialog(NotificationType.Warning, "Please read T&C's before you can agree!");
                }
            }
        }
        /// <summary>
        /// Records a page-view event and briefly toggles IsBusy. It does not navigate or change any
        /// terms flag.
        /// </summary>
        public async Task AgreeTerms()

        {
            try
            {
                TrackEventPageViews("AgreeTerms clicked");
                IsBusy = true;
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, AppResources.SYVELIAGeneralScreenLoadError);
            }
        }

        /// <summary>
        /// Resolves the platform file service, builds the local path of the terms file and opens it
        /// in the PDF viewer. The viewer is flagged as part of the customer application flow.
        /// </summary>
        public async Task NavigateToTermsAndConditionsAsync()
        {
            try
            {
                IsBusy = true;

                TrackEventButtonClick("TERMS_CONDITIONS");

                var fileService = Xamarin.Forms.DependencyService.Get<IFileService>();
                var pathAndFile = fileService.GetPlatformSpecificDocumentPath(ec.TermsAndConditionsFileName);

                var viewModel = new ViewPdfModel
                {
                    FilePath = pathAndFile,
                    PdfViewType = PdfViewType.VIEW_TERMS_CONDITIONS,
                    CustomerApplication = true,

                };

                await NavigationService.PushAsync<PdfWebViewModel>(viewModel);

                IsBusy = false;

            }
            catch (Exception ex)
            {
                await TrackErrorShowDialog(ex, "An error occurred.");
            }
        }

        private async Task SetUISecurity()
        {
        }

        /// <summary>
        /// These fields back the panel and enablement flags below; all start false.
        /// </summary>
        private bool _IsEnabledUserName;
        private bool _IsEnabledUserNameLabel;
        private bool _IsEnabledRequestOtp;
        private bool _isVisibleSteps;
        private bool _IsVisibleBasicDetails;
        private bool _isVisibleRegister;
        private bool _isVisibleSetPassword;
        private bool _isVisibleTerms;
        private bool _isVisibleBusinessPersonal;
        private bool _IsVisibleAddress;
        private bool _IsVisibleBanking;
        private bool _IsVisibleContact;
        private bool _IsVisibleDocumentUpload;
        private bool _IsVisibleComplete;
        private bool _ck12Upload;
        private bool _dirIdUpload;
        private bool _ficaUpload;
        /// <summary>
        /// The username label flag is kept as the opposite of this flag. Because of the early
        /// return, the label updates only when this value actually changes.
        /// </summary>
        public bool IsEnabledUserName
        {
            get
            {
                return _IsEnabledUserName;
            }
            set
            {
                if (_IsEnabledUserName == value)
                    return;
                _IsEnabledUserName = value;
                IsEnabledUserNameLabel = !value;
                RaisePropertyChanged(() => IsEnabledUserName);
            }
        }

        public bool IsEnabledUserNameLabel
        {
            get
            {
                return _IsEnabledUserNameLabel;
            }
            set
            {
                if (_IsEnabledUserNameLabel == value)
                    return;
                _IsEnabledUserNameLabel = value;
                RaisePropertyChanged(() => IsEnabledUserNameLabel);
            }
        }

        /// <summary>
        /// Turned on only by CanRequestOtpAsync. Every panel case that mentions it turns it off.
        /// </summary>
        public bool IsEnabledRequestOtp
        {
            get
            {
                return _IsEnabledRequestOtp;
            }
            set
            {
                if (_IsEnabledRequestOtp == value)
                    return;
                _IsEnabledRequestOtp = value;
                RaisePropertyChanged(() => IsEnabledRequestOtp);
            }
        }

        /// <summary>
        /// This and the other IsVisible panel flags are normally set together by ToggleVisibility,
        /// so that a single panel shows at a time.
        /// </summary>
        public bool IsVisibleSteps
        {
            get
            {
                return _isVisibleSteps;
            }
            set
            {
                if (_isVisibleSteps == value)
                    return;
                _isVisibleSteps = value;
                RaisePropertyChanged(() => IsVisibleSteps);
            }
        }


        public bool IsVisibleBasicDetails
        {
            get
            {
                return _IsVisibleBasicDetails;
            }
            set
            {
                if (_IsVisibleBasicDetails == value)
                    return;
                _IsVisibleBasicDetails = value;
                RaisePropertyChanged(() => IsVisibleBasicDetails);
            }
        }
        public bool IsVisibleRegister
        {
            get
            {
                return _isVisibleRegister;
            }
            set
            {
                if (_isVisibleRegister == value)
                    return;
                _isVisibleRegister = value;
                RaisePropertyChanged(() => IsVisibleRegister);
            }
        }

        public bool IsVisibleSetPassword
        {
            get
            {
                return _isVisibleSetPassword;
            }
            set
            {
                if (_isVisibleSetPassword == value)
                    return;
                _isVisibleSetPassword = value;
                RaisePropertyChanged(() => IsVisibleSetPassword);
            }
        }

        public bool IsVisibleTerms
        {
            get
            {
                return _isVisibleTerms;
            }
            set
            {
                if (_isVisibleTerms == value)
                    return;
                _isVisibleTerms = value;
                RaisePropertyChanged(() => IsVisibleTerms);
            }
        }
        public bool IsVisibleBusinessPersonal
        {
            get
            {
                return _isVisibleBusinessPersonal;
            }
            set
            {
                if (_isVisibleBusinessPersonal == value)
                    return;
                _isVisibleBusinessPersonal = value;
                RaisePropertyChanged(() => IsVisibleBusinessPersonal);
            }
        }
        public bool IsEnabledBusinessFlow
        {
            get
            {
                return _isEnabledBusinessFlow;
            }
            set
            {
                if (_isEnabledBusinessFlow == value)
                    return;
                _isEnabledBusinessFlow = value;
                RaisePropertyChanged(() => IsEnabledBusinessFlow);
            }
        }
        public bool IsEnabledPersonalFLow
        {
            get
            {
                return _isEnabledPersonalFLow;
            }
            set
            {
                if (_isEnabledPersonalFLow == value)
                    return;
                _isEnabledPersonalFLow = value;
                RaisePropertyChanged(() => IsEnabledPersonalFLow);
            }
        }
        public bool IsVisibleAddress
        {
            get
            {
                return _IsVisibleAddress;
            }
            set
            {
                if (_IsVisibleAddress == value)
                    return;
                _IsVisibleAddress = value;
                RaisePropertyChanged(() => IsVisibleAddress);
            }
        }

        public bool IsVisibleBanking
        {
            get
            {
                return _IsVisibleBanking;
            }
            set
            {
                if (_IsVisibleBanking == value)
                    return;
                _IsVisibleBanking = value;
                RaisePropertyChanged(() => IsVisibleBanking);
            }
        }

        public bool IsVisibleContact
        {
            get
            {
                return _IsVisibleContact;
            }
            set
            {
                if (_IsVisibleContact == value)
                    return;
                _IsVisibleContact = value;
                RaisePropertyChanged(() => IsVisibleContact);
            }
        }
        public bool IsVisibleDocumentUpload
        {
            get
            {
                return _IsVisibleDocumentUpload;
            }
            set
            {
                if (_IsVisibleDocumentUpload == value)
                    return;
                _IsVisibleDocumentUpload = value;
                RaisePropertyChanged(() => IsVisibleDocumentUpload);
            }
        }

        public bool IsVisibleComplete
        {
            get
            {
                return _IsVisibleComplete;
            }
            set
            {
                if (_IsVisibleComplete == value)
                    return;
                _IsVisibleComplete = value;
                RaisePropertyChanged(() => IsVisibleComplete);
            }
        }

        /// <summary>
        /// Latches: once true, any further assignment is ignored, so the flag can go from false to
        /// true but never back. For example, a successful upload followed by a failed re-upload
        /// that returns false leaves it true. Nothing in this class resets it.
        /// </summary>
        public bool Ck12Upload
        {
            get => _ck12Upload;
            set
            {
                if (_ck12Upload == value) return;
                if (_ck12Upload) return;
                _ck12Upload = value;
                RaisePropertyChanged(() => Ck12Upload);
            }
        }

        /// <summary>
        /// Uses the same one-way latch as Ck12Upload, so a recorded ID upload stays recorded.
        /// </summary>
        public bool DirIdUpload
        {
            get => _dirIdUpload;
            set
            {
                if (_dirIdUpload == value) return;
                if (_dirIdUpload) return;
                _dirIdUpload = value;
                RaisePropertyChanged(() => DirIdUpload);
            }
        }

        /// <summary>
        /// Uses the same one-way latch, so a recorded FICA upload stays recorded through later
        /// failed attempts.
        /// </summary>
        public bool FicaUpload
        {
            get => _ficaUpload;
            set
            {
                if (_ficaUpload == value) return;
                if (_ficaUpload) return;
                _ficaUpload = value;
                RaisePropertyChanged(() => FicaUpload);
            }
        }
    }
}
