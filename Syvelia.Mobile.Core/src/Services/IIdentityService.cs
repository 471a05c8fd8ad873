/*
 * Async account operations: login, account detail, contact, password reset and OTP checks, PIN
 * creation and history, terms agreement, customer registration, file picking and document upload.
 * ValidateOtp and Register return Guids. RegisterCustomerDocuments takes a Guid application id
 * with a base64 payload, a DocumentTypes value, a file name and a user id. ResetLoggedInProfile is
 * the only synchronous member.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Models.Dto;
using Syvelia.Mobile.Core.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public interface IIdentityService
    {
        Task Login(string userName, string password, bool refreshToken = false);
        Task<AccountDetailDto> GetAccountDetail();
        Task ContactUs(ContactUsModel contactUs);
        Task ForgotPassword(PasswordModel forgotPassword, bool useOtp);
        Task<bool> SetPassword(PasswordModel setPassword);
        Task<Guid> ValidateOtp(string otp, string email);
        void ResetLoggedInProfile();
        Task<FileDownloadModel> PickFile();
        Task CreatePin(string pin, string username, string password);
        Task<System.Collections.Generic.List<PinHistoryModel>> GetPinHistory();
        Task<AgreementModel> GetTermsAndConditions(CancellationToken token = default);
        Task<bool> AgreeTermsAndConditions(int agreementId);
        Task<Guid> Register(CustomerUserRegistrationModel reg);
        
        Task<CustomerApplicationModel> RegisterCustomerRegistration(CustomerApplicationModel application);
        
        Task<CustomerApplicationModel> GetUserApplication();

        /// <summary>
        /// Takes a MediaMode choosing gallery or camera plus a file name identifier, and returns a
        /// string.
        /// </summary>
        Task<string> GalaryPickOrCapture(string fileNameIdentifier, MediaMode mode);
        
        Task<bool> RegisterCustomerDocuments(Guid applicationId, string base64, DocumentTypes docType, string fileName, int userId);
    }
}
