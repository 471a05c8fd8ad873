/*
 * Holds the app's session-wide state: the signed-in user's profile and token, a fixed endpoint and
 * file names, and a session id for logging. Most role flags are derived on each read from
 * UserProfile.UserType and UserTypeCategoriesResponse. TypeOfUser is the base that IsAdmin,
 * IsCustomer, IsDepot and IsDriver build on. UserProfile and StaticData are created empty on first
 * read, so callers get an object even before a profile is set.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Models.Request;
using Syvelia.Mobile.Core.Services.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Essentials;

namespace Syvelia.Mobile.Core.Services
{
    public class ExcecutionContext
    {
        HttpClient client;
        private StaticData staticData;
        private MobileUserResponse _userProfile;

        private string _defaultEndpoint = "https://api.depotapp.example";
        private string _trainingManualFileName = "syvelia_system_depot_training_manual_1.0.pdf";
        private string _termsAndConditionsFileName = "terms_conditions.html";
        private string _termsAndConditionsCancelOrderFileName = "mobile_cancelation_indemnity.html";
        /// <summary>
        /// A new Guid for each context instance unless replaced through SYVELIASessionId; it is the
        /// session id passed to every Logger.
        /// </summary>
        Guid _SYVELIASessionId = Guid.NewGuid();
        Guid syveLiaSessionId;
        private List<string> _customCameraDevices = new List<string>();
        private string _appVersionNumber;

        public ExcecutionContext()
        {
            // Seeds the device list with one entry; the list can be extended or replaced through
            // its setter.
            CustomCameraDevices.Add("AGS2-L09");
        }

        public int RedirectToOrder { get; set; }

        public int HttpTimeout
        {
            get => 40;
        }

        public Guid SYVELIASessionId { get => _SYVELIASessionId; set => _SYVELIASessionId = value; }

        /// <summary>
        /// Reads the device_id entry from SecureStorage and blocks until the async read completes.
        /// </summary>
        public string GetDeviceId
        {
            get
            {
                return SecureStorage.GetAsync("device_id").Result;
            }
        }
        public string DefaultEndPoint
        {
            get
            {
                return _defaultEndpoint;
            }
        }
        public string TrainingManualFileName
        {
            get
            {
                return _trainingManualFileName;
            }
        }
        public string TermsAndConditionsFileName
        {
            get
            {
                return _termsAndConditionsFileName;
            }

        }

        public string TermsAndConditionsCancelOrderFileName
        {
            get
            {
                return _termsAndConditionsCancelOrderFileName;
            }

        }

        public List<string> CustomCameraDevices { get => _customCameraDevices; set => _customCameraDevices = value; }

        /// <summary>
        /// Both environment flags test a prefix of DefaultEndPoint, which has no setter, so they
        /// stay fixed for the life of the context.
        /// </summary>
        public bool IsProduction
        {
            get => DefaultEndPoint.StartsWith("https://api.depotapp");
        }

        public bool IsUAT
        {
            get => DefaultEndPoint.StartsWith("https://uat-depotapp");
        }

        public string AuthToken { get; set; }

        public StaticData StaticData
        {
            get
            {
                if (staticData == null)
                {
                    staticData = new StaticData();
                }
                return staticData;
            }
        }

        public LoginRequest LastLoginRequest { get; set; }

        /// <summary>
        /// The getter never returns null: a null field, including one set to null, is replaced by
        /// an empty MobileUserResponse on the next read.
        /// </summary>
        public MobileUserResponse UserProfile
        {
            get
            {
                if (_userProfile == null)
                {
                    _userProfile = new MobileUserResponse();
                }
                return _userProfile;
            }
            set
            {
                if (_userProfile == value)
                    return;
                _userProfile = value;
            }
        }

        public string GetCustomerCurrencyLabel
        {
            get
            {
                string retVal = "R";

                if (IsForeignCurrencyCustomer)
                {
                    retVal = "$";
                }

                return retVal;
            }
        }

        public bool IsForeignCurrencyCustomer
        {
            get
            {
                bool retVal = false;
                // Checked through IsCustomer, so drivers, depots and back-office users always read
                // false and get the R label.
                if (IsCustomer)
                {
                    retVal = UserProfile.Customer.IsForeignCurrencyAccount;
                }

                return retVal;
            }
        }

        public bool IsAdmin
        {
            get => TypeOfUser == UserType.BACK_OFFICE;
        }
        public bool IsCustomer
        {
            get
            {
                UserTypeCategoriesResponse userTypeCategories = UserProfile.UserTypeCategoriesResponse ?? new UserTypeCategoriesResponse();
                // IsCustomer and IsDriver both require CUSTOMER and split on the driver category,
                // so at most one of them is true.
                bool isDriverAttenant = userTypeCategories.Id == (int)UserTypeCategory.DRIVER_CUSTOMER;
                return TypeOfUser == UserType.CUSTOMER && !isDriverAttenant;
            }
        }
        public bool IsDepot
        {
            get => TypeOfUser == UserType.DEPOT;
        }

        public bool IsDriver
        {
            // Like IsCustomer, a missing UserTypeCategoriesResponse is treated as no category.
            get => (TypeOfUser == UserType.CUSTOMER && UserProfile.UserTypeCategoriesResponse?.Id == (int)UserTypeCategory.DRIVER_CUSTOMER);
        }

        /// <summary>
        /// Unlike the other role flags, this one ignores TypeOfUser and looks only at the category
        /// id.
        /// </summary>
        public bool IsAttendant => (UserProfile.UserTypeCategoriesResponse?.Id == (int)UserTypeCategory.PETROLATTENDANT_DEPOT);

        public bool UserHasSystemFunction(SystemFunctions systemFunction)
        {
            // Without an AuthToken, the answer is always false whatever the profile holds; with
            // one, any SystemFunctions entry whose Id equals the enum value grants the function.
            if (AuthToken != null)
            {
                return UserProfile?.SystemFunctions.Where(t => t.Id == (int)systemFunction).Count() > 0;
            }
            return false;
        }

        public UserType TypeOfUser
        {
            get
            {
                // Matching lowercases the name, so Customer and CUSTOMER both count, and
                // Back-Office maps to BACK_OFFICE; a null or unknown name gives NOT_SET.
                string userType = UserProfile?.UserType?.Name?.ToLower() ?? null;
                if (userType == "admin-user" || userType == "back-office")
                {
                    return UserType.BACK_OFFICE;
                }
                else if (UserProfile?.UserType?.Name?.ToLower() == "customer")
                {
                    return UserType.CUSTOMER;
                }
                else if (UserProfile?.UserType?.Name?.ToLower() == "depot")
                {
                    return UserType.DEPOT;
                }

                return UserType.NOT_SET;
            }
        }

        public Logger GetLoggerInstance(string errorCode)
        {
            // A missing user id or user name falls back to 0 or an empty string.
            return new Logger(SYVELIASessionId, UserProfile?.Id ?? default(int), UserProfile?.UserName ?? string.Empty, errorCode);
        }

        public string AppVersionNumber
        {
            get
            {
                // Built once from AppInfo and cached; the text is version: followed by the build
                // string, a hyphen, and then the version string.
                if (string.IsNullOrEmpty(_appVersionNumber))
                {
                    var versionNumber = $"{AppInfo.VersionString}";
                    var buildNumber = $"{AppInfo.BuildString}";
                    _appVersionNumber = $"version:{buildNumber}-{versionNumber}";
                }

                return _appVersionNumber;
            }
        }
    }
}
