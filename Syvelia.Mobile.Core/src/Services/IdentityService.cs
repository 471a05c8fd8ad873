/*
 * Wraps the identity and onboarding calls the mobile app makes: PIN history and creation,
 * registration, contact requests, password reset and OTP checks, company applications with their
 * documents, terms acceptance and login. Most public methods copy a view model into a request DTO,
 * await the matching ApiClient call and map the reply back into an app model. Failures usually go
 * through HandleServicesError, which returns an exception that the caller throws. The media, file
 * and document helpers instead swallow errors and return null, false or an empty model. Login
 * resets the profile, stores the token, loads the profile and registers for push, in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Models.Dto;
using Syvelia.Mobile.Core.Models.Request;
using Syvelia.Mobile.Core.Services.Dependency;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Services
{
    public class IdentityService : ServiceBase, IIdentityService
    {
        /// <summary>
        /// Only Login uses this client, for the token and profile requests; every other call goes
        /// through the ApiClient member.
        /// </summary>
        private readonly IApiClient _apiClient;
        private readonly PushNotificationService _pushNotificationService;

        public IdentityService(IApiClient apiClient
            , PushNotificationService pushService)
        {
            _apiClient = apiClient;
            _pushNotificationService = pushService;
        }


        /// <summary>
        /// Any exception is sent to Crashes.TrackError and rethrown unchanged rather than being
        /// converted by HandleServicesError.
        /// </summary>
        public async Task<AccountDetailDto> GetAccountDetail()
        {
            try
            {
               
                return new AccountDetailDto();
            }
            catch (UnauthorizedAccessException ex)
            {
                Crashes.TrackError(ex);
                throw;
            }
            catch (Exception ex)
            {

                Crashes.TrackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Maps each server entry to a PinHistoryModel, keeping only the creation time and IP
        /// address.
        /// </summary>
        public async Task<List<PinHistoryModel>> GetPinHistory()
        {
            try
            {
                var result = await ApiClient.PinHistoryAsync();
                List<PinHistoryModel> returnVal = new List<PinHistoryModel>();
                // A null Result throws here and is converted by the catch block like any other
                // error.
                foreach (var item in result.Result)
                {
                    var data = new PinHistoryModel()
                    {
                        CreatedDateTime = item.CreatedDateTime,
                        IpAddress = item.IpAddress
                    };
                    returnVal.Add(data);
                }
                return returnVal;
                
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// Returns the first address that DNS lists for this device's host name, which may be IPv4
        /// or IPv6. If there is none, or the lookup throws, it returns a fixed message string
        /// instead of an address.
        /// </summary>
        private string GetLocalAddress()
        {
            try
            {
                var ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault();
                return ip != null ? ip.ToString() : "Could not locate IP Address";
            }
            catch
            {
                return "Could not locate IP Address";
            }
        }

        /// <summary>
        /// The request carries the device address from GetLocalAddress as well as the credentials
        /// and new PIN.
        /// </summary>
        public async Task CreatePin(string pin, string username, string password)
        {
            try
            {
                var request = new PinAddRequest()
                {
                    IpAddress = GetLocalAddress(),
                    Pin = pin,
                    Password = password,
                    Username = username

                };
                await ApiClient.PinAddAsync(request);
            }
            catch (Exception ex)
            {

                // Only SHOW_ERROR results are thrown; for any other action the method returns
                // normally, as if the PIN had been added.
                var err = await HandleServicesError(ex);
                if (err.Action == ServiceExceptionActions.SHOW_ERROR) throw err;
            }
        }

        /// <summary>
        /// Returns the registration token from the server, or Guid.Empty when the response, its
        /// Result or its TokenValue is null.
        /// </summary>
        public async Task<Guid> Register(CustomerUserRegistrationModel reg)
        {
            try
            {
                var com = new NewCustomerUserRegistrationRequest()
                {
                    CellphoneNumber = reg.CellNo.ToString(),
                    EmailAddress = reg.EmailAddress,
                    FirstName = reg.FirstName,
                    LastName = reg.LastName,
                    Password = reg.LastName,
                    RecaptchaResponseToken = "RECAPTCHA_RESPONSE_TOKEN"
                };
                var result = await ApiClient.CustomerApplicationUserRegAsync(com);
                // If the server returns a TokenValue, that Guid is returned; a response with
                // Result present but TokenValue null yields Guid.Empty, not an exception.
                return result?.Result?.TokenValue.HasValue == true? (result.Result.TokenValue.Value): Guid.Empty;
            }
            catch (Exception ex)
            {

                throw await HandleServicesError(ex);
            }
        }

        public async Task ContactUs(ContactUsModel contactUs)
        {
            try
            {
                var com = new ContactUsRequest()
                {
                    ContactNumber = contactUs.ContactNumber,
                    Email = contactUs.Email,
                    Message = contactUs.Message,
                    Name = contactUs.Name,
                    Subject = contactUs.Subject
                };
                await ApiClient.ContactUsAsync(com);
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// Email is sent as both the email and the username. An error on the server side surfaces
        /// through HandleServicesError.
        /// </summary>
        public async Task ForgotPassword(PasswordModel forgotPassword, bool useOtp)
        {
            try
            {
                var com = new ForgotPasswordRequest()
                {
                    Email = forgotPassword.Email,
                    Username = forgotPassword.Email,
                    UseOtp = useOtp
                };
                await ApiClient.ForgotPasswordAsync(com);
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// Sends the OTP together with the email it was issued for, and returns the TokenKey from
        /// the reply for the next step of the password flow.
        /// </summary>
        public async Task<Guid> ValidateOtp(string otp, string email)
        {
            try
            {
                var request = new ValidateOtpRequest()
                {
                    Otp = otp,
                    EmailAddress = email
                };
                var response = await ApiClient.ValidateOtpAsync(request);
                return response.Result.TokenKey;
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// Captures a photo or picks one from the gallery, depending on mode, and returns the image
        /// as a base64 string after resizing. It returns null if the camera check fails, the user
        /// cancels, the mode is neither CAMERA_UPLOAD nor GALLERY_UPLOAD, or any step throws.
        /// </summary>
        public async Task<string> GalaryPickOrCapture(string fileNameIdentifier,MediaMode mode)
        {
            Plugin.Media.Abstractions.MediaFile file = null;
            try
            {
                await CrossMedia.Current.Initialize();

                // This camera check runs for both modes, so gallery picking also returns null on a
                // device without camera support.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    return null;
                }
                // The default Guid format puts a hyphen after the eighth character, so
                // Substring(0, 8) takes exactly eight uppercase hex digits.
                var fileName = $"APPLICATION_{fileNameIdentifier}_{Guid.NewGuid().ToString().ToUpper().Substring(0, 8)}.jpg";
                if (mode == MediaMode.CAMERA_UPLOAD)
                {
                    // The PRE and POST events bracket the camera UI, so the pair shows whether the
                    // user came back from the capture screen.
                    TrackEventButtonClick("TAKE_PICTURE_PRE");
                    file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                    {
                        Directory = "SYVELIA",
                        Name = fileName
                    });
                    TrackEventButtonClick("TAKE_PICTURE_POST");
                }
                else if(mode == MediaMode.GALLERY_UPLOAD)
                {
                    file = await CrossMedia.Current.PickPhotoAsync();
                }
                

          
                // Reached with a null file when the user cancels or when mode matches neither
                // branch.
                if (file == null) return null;
                // The image root is stored only once: the first camera path with this file name
                // removed, so ".../SYVELIA/APPLICATION_ID_3F2A9C1B.jpg" becomes ".../SYVELIA/".
                // Later calls leave it unchanged.
                if (mode == MediaMode.CAMERA_UPLOAD && Preferences.Get("voucher_images_root",string.Empty) == string.Empty)
                {
                    // Stripping fileName from the path leaves the folder part of the camera path,
                    // which is kept for later use.
                    Preferences.Set("voucher_images_root", file.Path.Replace(fileName,string.Empty));
                }
                byte[] imageData;
                using (var ms = new MemoryStream())
                {
                    // Reads the whole picked or captured image into memory before resizing.
                    file.GetStream().CopyTo(ms);
                    imageData = ms.ToArray();
                }
                // The bytes go to the platform IMediaService with 1024 and 768 as the size
                // arguments, and its output is what gets encoded.
                imageData = Xamarin.Forms.DependencyService.Get<IMediaService>().ResizeImage(imageData,1024,768);
                return System.Convert.ToBase64String(imageData);
            }
            catch (Exception e)
            {

                // Every failure, including permission or plugin errors, ends here as null, so
                // callers cannot tell a failure from a cancel.
                return null;
            }
        }

        /// <summary>
        /// Opens the system file picker for PNG, JPEG and PDF files and returns the chosen file's
        /// name, size and base64 content. If the user cancels, or an error occurs, the model
        /// returned has no file data.
        /// </summary>
        public async Task<FileDownloadModel> PickFile()
        {
            var returnVal = new FileDownloadModel();
            try
            {
                // Each platform takes its own kind of type identifier: iOS gets the listed UTType
                // strings and Android gets MIME types.
                var fileTypes = new FilePickerFileType(
                new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    {DevicePlatform.iOS, new [] { "UTType.PNG", "UTType.Image", "UTType.PDF"} }, // or general UTType values
                    {DevicePlatform.Android, new[]{ "image/png", "image/jpeg","application/pdf" } }, // or general MIME types                   
                });
                var result = await FilePicker.PickAsync(new PickOptions()
                {
                    PickerTitle = "Please select a file",
                    FileTypes = fileTypes
                });

                if (result != null)
                {
                    // Prefixes the original name with eight uppercase hex digits from a new Guid,
                    // so "invoice.pdf" might become "3F2A9C1B_invoice.pdf". Two uploads of the
                    // same file then get different names.
                    returnVal.FileName =$"{Guid.NewGuid().ToString().ToUpper().Substring(0, 8)}_{result.FileName}";
                    var fi = new FileInfo(result.FullPath);
                    // Size is read from the file on disk at FullPath, not from the bytes read
                    // below.
                    returnVal.Size = fi.Length;
                    var imageData = (await result.OpenReadAsync()).ToByteArray();
                    returnVal.Base64 = System.Convert.ToBase64String(imageData);
                }

                return returnVal;
            }
            catch (Exception ex)
            {
                // If an error occurs after some fields were set, the model comes back partly
                // filled.
                return returnVal;
            }
        }

        /// <summary>
        /// Loads the current user's company application and maps it into a
        /// CustomerApplicationModel. If the server returns no application, a blank model is
        /// returned. There is no try block here, so errors reach the caller without going through
        /// HandleServicesError.
        /// </summary>
        public async Task<CustomerApplicationModel> GetUserApplication()
        {
            // Passes null as the only argument, so the server picks the application from the
            // current session.
            var result = (await ApiClient.GetApplicationForUserAsync(null)).Result;
            var registration = new CustomerApplicationModel();
            if (result != null)
            {
                // Address lines follow a fixed order: Line1 is the street, Line2 the city and
                // Line3 the province, for postal, street and head office addresses alike.
                // RegisterCustomerRegistration maps them back the same way.
                registration = new CustomerApplicationModel()
                {
                    BankAccountName = result.NameBankAccount,
                    BankAccountNumber = result.AccountNumber,
                    BranchCode = result.BranchCode,
                    RegNumber = result.RegNumber,
                    AccountType = result.AccountType,
                    BankName = result.Bank,
                    StatusId = result.StatusId,
                    RegisteredCompanyName = result.CompanyName,
                    TradingName = result.TradingName,
                    CompanyEmail = result.CompanyEmail,
                    VatNumber = result.VatNumber,
                    TelNumber = result.TelephoneNumber,
                    DirectorName = result.DirectorFullName,
                    DirectorID = result.DirectorIdNumber,
                    AccountsFirstName = result.PersonResponsibleAccountsName,
                    AccountsLastName = result.PersonResponsibleAccountsSurname,
                    AccountsEmail = result.PersonResponsibleAccountsEmail,
                    AccountsContact = result.PersonResponsibleAccountsContact,
                    OpsContact = result.PersonResponsibleOpsContact,
                    OpsFirstName = result.PersonResponsibleOpsName,
                    OpsLastName = result.PersonResponsibleOpsSurname,
                    OpsEmail = result.PersonResponsibleOpsEmail,
                    PostalStreetAddress = result.PostalAddressLine1,
                    PostlCityAddress = result.PostalAddressLine2,
                    PostalProvinceAddress = result.PostalAddressLine3,
                    PostalPostalCodeAddress = result.PostalAddressPostalCode,
                    RegisteredStreetAddress = result.StreetAddressLine1,
                    RegisteredCityAddress = result.StreetAddressLine2,
                    RegisteredProvinceAddress = result.StreetAddressLine3,
                    RegisteredPostalCodeAddress = result.StreetAddressPostalCode,
                    HeadOfficePostalStreetAddress = result.HeadOfficeAddressLine1,
                    HeadOfficePostalCityAddress = result.HeadOfficeAddressLine2,
                    HeadOfficePostalProvinceAddress = result.HeadOfficeAddressLine3,
                    HeadOfficePostalPostalCodeAddress = result.HeadOfficeAddressPostalCode,
                    ApplicationTypeId = (int)result.ApplicationType

                };
            }
            return registration;
        }

        /// <summary>
        /// Uploads one base64 document against an application form. Returns false for an empty
        /// payload or on any exception, and true once AddDocumentAsync completes.
        /// </summary>
        public async Task<bool> RegisterCustomerDocuments(Guid applicationId, string base64, DocumentTypes docType, string fileName,int userId)
        {
            try
            {
                if (string.IsNullOrEmpty(base64)) return false;
                // CustomerID is fixed at 0 and the folder is always ApplicationsForms; the
                // document type enum is sent as its integer value.
                var request = new DocumentationAddRequest
                {
                    ApplicationFormId = applicationId,
                    Base64 = base64,
                    CustomerID = 0,
                    DocumentType = (int)docType,
                    Name = fileName,
                    BlobFolder = (int)BlobStorageFolder.ApplicationsForms,
                    UserId = userId
                };
                await ApiClient.AddDocumentAsync(request);
                return true;
            }
            catch (Exception e)
            {

                return false;
            }
        }

        /// <summary>
        /// Sends the model as a registration request and writes the server's ApplicationFormId back
        /// onto the same instance it received, so the caller's object changes too.
        /// </summary>
        public async Task<CustomerApplicationModel> RegisterCustomerRegistration(CustomerApplicationModel application)
        {
            try
            {
                var comm = new CustomerRegistrationRequest()
                {
                    Bank = application.BankName,
                    NameBankAccount = application.BankAccountName,
                    AccountNumber = application.BankAccountNumber,
                    BranchCode = application.BranchCode,
                    AccountType = application.AccountType,
                    CompanyName = application.RegisteredCompanyName,
                    TradingName = application.TradingName,
                    RegNumber = application.RegNumber,
                    CompanyEmail = application.CompanyEmail,
                    VatNumber = application.VatNumber,
                    TelephoneNumber = application.TelNumber,
                    DirectorFullName = application.DirectorName,
                    DirectorIdNumber = application.DirectorID,
                    PersonResponsibleAccountsName = application.AccountsFirstName,
                    PersonResponsibleAccountsSurname = application.AccountsLastName,
                    PersonResponsibleAccountsEmail = application.AccountsEmail,
                    PersonResponsibleAccountsContact = application.AccountsContact,
                    PersonResponsibleOpsName = application.OpsFirstName,
                    PersonResponsibleOpsSurname = application.OpsLastName,
                    PersonResponsibleOpsEmail = application.OpsEmail,
                    PersonResponsibleOpsContact = application.OpsContact,
                    PostalAddressLine1 = application.PostalStreetAddress,
                    PostalAddressLine2 = application.PostlCityAddress,
                    PostalAddressLine3 = application.PostalProvinceAddress,
                    PostalAddressPostalCode = application.PostalPostalCodeAddress,
                    StreetAddressLine1 = application.RegisteredStreetAddress,
                    StreetAddressLine2 = application.RegisteredCityAddress,
                    StreetAddressLine3 = application.RegisteredProvinceAddress,
                    StreetAddressPostalCode = application.RegisteredPostalCodeAddress,
                    HeadOfficeAddressLine1 = application.HeadOfficePostalStreetAddress,
                    HeadOfficeAddressLine2 = application.HeadOfficePostalCityAddress,
                    HeadOfficeAddressLine3 = application.HeadOfficePostalProvinceAddress,
                    HeadOfficeAddressPostalCode = application.HeadOfficePostalPostalCodeAddress,
                    ApplicationType = (CustomerApplicationType)application.ApplicationTypeId,
                    Submit = application.Submit

                };
                var res = await ApiClient.RegisterCustomerAsync(comm);
                application.ApplicationFormId = res.ApplicationFormId;
                return application;
               
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
         
        }

        /// <summary>
        /// Returns the server's Success flag, so a rejected password can come back as false without
        /// an exception.
        /// </summary>
        public async Task<bool> SetPassword(PasswordModel setPassword)
        {
            try
            {
                var com = new SetPasswordRequest()
                {
                    Token = setPassword.Token,
                    Password = setPassword.Password,
                    PasswordConfirm = setPassword.ConfirmPassword
                };
                var result = await ApiClient.SetPasswordAsync(com);
                return result.Success;
            }
            catch (Exception ex)
            {

                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// Clears session state before a fresh login: the resolved context loses its AuthToken, and
        /// the CacheService registration is replaced. Exceptions are reported to Crashes and
        /// rethrown.
        /// </summary>
        public void ResetLoggedInProfile()
        {
            try
            {
                var ec = ViewModelLocator.Resolve<ExcecutionContext>();
                ec.AuthToken = null;
                ec = new ExcecutionContext();
                var dvm = ViewModelLocator.Resolve<DashboardViewModel>();
                dvm = new DashboardViewModel();
                var mvm = ViewModelLocator.Resolve<MainMenuViewModel>();
                mvm = new MainMenuViewModel();
                var divm = ViewModelLocator.Resolve<DepotInfoViewModel>();
                divm = new DepotInfoViewModel();
                // Unregistering before RegisterSingleton makes the next Resolve build a new
                // CacheService, so data cached for the previous user is not reused.
                ViewModelLocator.UnRegister<CacheService>();
                ViewModelLocator.RegisterSingleton<CacheService>();                
                var cs = ViewModelLocator.Resolve<CacheService>();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                throw;
            }
        }

        /// <summary>
        /// The cancellation token is passed to the request, so a cancelled page load stops the
        /// call, and the error goes through HandleServicesError.
        /// </summary>
        public async Task<AgreementModel> GetTermsAndConditions(System.Threading.CancellationToken token)
        {
            try
            {
                var result = await ApiClient.GetLatestAgreementAsync(token);
                return new AgreementModel
                { 
                    AgreementId = result.Result.AgreementId,
                    AgreementBody = result.Result.Body
                };
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// Returns true once the server accepts; a failure throws, so false is never returned.
        /// </summary>
        public async Task<bool> AgreeTermsAndConditions(int agreementId)
        {
            try
            {
                var com = new AgreementAcceptRequest()
                {
                    AgreementId = agreementId
                };
                await ApiClient.AcceptAgreementAsync(com);
                return true;
            }
            catch (Exception ex)
            {
                throw await HandleServicesError(ex);
            }
        }

        /// <summary>
        /// With refreshToken false this is a full login: the profile is reset and a new session id
        /// is created. With refreshToken true it only renews the token and profile and keeps the
        /// current session id.
        /// </summary>
        public async Task Login(string userName,string password, bool refreshToken = false)
        {
            try
            {
                // RedirectToOrder is saved before the reset and written back at the end, so a
                // pending redirect survives the login sequence.
                var redirect = ec.RedirectToOrder;
                ec.AuthToken = null;
                if (!refreshToken)
                {
                    ResetLoggedInProfile();
                }
                var request = new LoginRequest()
                {
                    Password = password,
                    Username = userName,
                    RememberMe = true
                };
                var authApi = await _apiClient.TokenAsync(request);

                // The token is stored before MobileProfileAsync runs, so it is already in place
                // when the profile request goes out.
                ec.AuthToken = authApi.Token;
                // The request, including the password, is kept as LastLoginRequest.
                ec.LastLoginRequest = request;
                if (!refreshToken)
                {
                    ec.SYVELIASessionId = Guid.NewGuid();
                }
                var profile = await _apiClient.MobileProfileAsync();

                ec.UserProfile = profile.Result;
                // Push registration runs only after the profile has been loaded, and uses the
                // PushNotificationService resolved from ViewModelLocator.
                await ViewModelLocator.Resolve<PushNotificationService>().RegisterToken();
                ec.RedirectToOrder = redirect;
               
            }
            catch (Exception ex)
            {
                // The attempted user name is written to the profile before the error is converted
                // and thrown.
                ec.UserProfile.UserName = userName;
                throw await HandleServicesError(ex);
            }

        }
    }

    /// <summary>
    /// Declares no members. The generic List&lt;T&gt; used above is a different type because it has
    /// a type parameter, so the two names do not clash.
    /// </summary>
    public class List
    {
    }
}
