/*
 * Base for the view models. Its constructor resolves navigation and the shared execution context,
 * and it exposes role flags and busy state for bindings. It also centralises analytics, error
 * tracking and popup dialogs. Errors flow from HandleErrorRetryExecution or TrackErrorShowDialog
 * into TrackError, which reports the exception and returns a short code that the error dialog
 * shows in its heading. Every dialog method clears IsBusy before showing anything, so a caller can
 * set IsBusy, await work, and let a dialog end the busy state. The analytics events and crash
 * reports carry the same user, session and device properties.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;



namespace Syvelia.Mobile.Core.ViewModels.Base
{
    public class ViewModelBase : ExtendedBindableObject
    {
        public TimeSpan LoadTime { get; set; }  
        protected readonly INavigationService NavigationService;

        /// <summary>
        /// Resolved again in this constructor; members of this class and its subclasses read this
        /// field rather than the base class's one.
        /// </summary>
        protected ExcecutionContext ec;

        
        /// <summary>
        /// Builds a new Command on every read; its parameter's text must parse as an integer
        /// HelpTypes value.
        /// </summary>
        public ICommand VideoSupportCommand => new Command(async x => await ViewSupportVideoAsync(x));

        public ViewModelBase()
        {
            this.LoadTime = new TimeSpan();
            NavigationService = ViewModelLocator.Resolve<INavigationService>();
            ec = ViewModelLocator.Resolve<ExcecutionContext>();
            // Notifies bindings of IsAdmin once the context is resolved, since that value comes
            // from ec and has no setter of its own to raise the notification.
            this.RaisePropertyChanged(() => this.IsAdmin);
        }
        

        private string _title;

        private string _appVersionNumber;

        public string Title
        {
            get => _title;

            set
            {
                if (_title == value)
                {
                    return;  // avoid change notification when equal            
                }

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }



        public string AppVersionNumber {

            get
            {
                // Computed on first read and then cached; the "version:" prefix means the cached
                // text is never empty, so later reads skip this branch. For build "42" and version
                // "1.2.0" the text is "version:42-1.2.0".
                if (string.IsNullOrEmpty(_appVersionNumber))
                {
                    var version = AppInfo.VersionString;
                    var build = AppInfo.BuildString;

                    _appVersionNumber = "version:" + build + "-" + version;
                }

                return _appVersionNumber;
            }
        } 

        public bool IsAdmin => ec.IsAdmin;

        public bool IsDepot => ec.IsDepot;

        public bool IsDriver => ec.IsDriver;

        public bool IsCustomer => ec.IsCustomer;

        /// <summary>
        /// True for a customer who has an auth token but no customer record on the profile;
        /// ShowSimpleDialog then redirects to the application flow instead of showing its message.
        /// </summary>
        public bool IsCustomerApplicationPending => this.IsCustomer && ec.UserProfile.Customer == null && ec.AuthToken != null;

        public async Task ViewSupportVideoAsync(object helpType)
        {
            var helpVideoUri = new Uri("https://www.youtube.com/watch?v=Jc6yEi7niTE&t");

            // The parameter's text is parsed as an integer and cast to HelpTypes; text that is not
            // an integer makes int.Parse throw, and a number with no matching case falls to
            // default and opens nothing.
            var requestedHelp = (HelpTypes)int.Parse(helpType.ToString());

            // Each listed case opens the same video address, so only unmatched values behave
            // differently.
            switch (requestedHelp)
            {
                case HelpTypes.TRAILER_DOC:
                    Launcher.OpenAsync(helpVideoUri);
                    break;
                case HelpTypes.ABOUT_APP:
                    Launcher.OpenAsync(helpVideoUri);
                    break;
                case HelpTypes.ORDERDETAILS:
                    Launcher.OpenAsync(helpVideoUri);
                    break;
                case HelpTypes.NEW_ORDERS:
                    Launcher.OpenAsync(helpVideoUri);
                    break;
                case HelpTypes.PROFILE:
                    Launcher.OpenAsync(helpVideoUri);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Has no setter; the IsBusy setter raises its change notification.
        /// </summary>
        public bool IsBusyInverse => !IsBusy;

        private bool _isBusyInverse;
        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            // Raises both notifications on every set, even when the value is unchanged.
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
                RaisePropertyChanged(() => IsBusyInverse);
            }
        }

        /// <summary>
        /// The default does nothing and completes at once; subclasses override it to read the data
        /// passed when navigating to them.
        /// </summary>
        public virtual Task InitializeAsync(object navigationData)
        {
            return Task.FromResult(false);
        }

        public void TrackEventPageViews(string eventName)
        {
            try
            {
                // The user property joins id, user name and type name with commas, so with no
                // profile it becomes ",,". Any exception, including one from a null ec, is
                // swallowed so tracking never interrupts the caller.
                var properties = new Dictionary<string, string>
                {
                    { "SYVELIA_USER_ID", $"{ec?.UserProfile?.Id.ToString()},{ec?.UserProfile?.UserName},{ec?.UserProfile?.UserType?.Name}" },
                    { "EVENT_TYPE", "PAGE_VIEW" },
                    {"SYVELIA_SESSION", ec.SYVELIASessionId.ToString()  },
                    {"DEVICE_ID", ec.GetDeviceId  }
                };
                // For example, a page name of "VEHICLE_ADD" is sent as "PAGEVIEW_VEHICLE_ADD".
                Analytics.TrackEvent($"PAGEVIEW_{eventName}", properties);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Tells the caller what to do after a failed service call: true means retry, and false
        /// means the error was shown, tracked or suppressed. Both the exception and its direct
        /// inner exception are checked. The retry test runs first, so a retry action at either
        /// level wins over a show-error action at the other.
        /// </summary>
        internal async Task<bool> HandleErrorRetryExecution(Exception exc)
        {
            try
            {
                if ((exc.InnerException != null && exc.InnerException is ServiceException &&
                    ((ServiceException)exc.InnerException).Action == ServiceExceptionActions.RETRY_ACTION) ||
                    (exc is ServiceException &&
                    ((ServiceException)exc).Action == ServiceExceptionActions.RETRY_ACTION))
                {
                    return true;
                }
                else if ((exc.InnerException != null && exc.InnerException is ServiceException &&
                             ((ServiceException)exc.InnerException).Action == ServiceExceptionActions.SHOW_ERROR) ||
                             (exc is ServiceException &&
                             ((ServiceException)exc).Action == ServiceExceptionActions.SHOW_ERROR))
                {
                    // Uses the inner exception's message when the inner one asked to be shown,
                    // otherwise the outer exception's message.
                    var shown = exc.InnerException is ServiceException inner && inner.Action == ServiceExceptionActions.SHOW_ERROR ? inner : exc;
                    await ShowSimpleDialog(NotificationType.Error, shown.Message, "Error");
                    return false;
                }
                else if (exc is ServiceException && ((ServiceException)exc).Action != ServiceExceptionActions.SUPPRESS_ERROR)
                {
                    await TrackErrorShowDialog(exc, exc.Message);
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A failure while handling is only tracked, and the caller is told not to retry.
                TrackError(ex);
                return false;
            }

        }


        public void TrackEventButtonClick(string eventName)
        {
            try
            {
                var properties = new Dictionary<string, string>
                {
                    { "SYVELIA_USER_ID", $"{ec?.UserProfile?.Id.ToString()},{ec?.UserProfile?.UserName},{ec?.UserProfile?.UserType?.Name}" },
                    { "EVENT_TYPE", "BUTTON_CLICK" },
                    {"SYVELIA_SESSION", ec.SYVELIASessionId.ToString()  },
                    {"DEVICE_ID", ec.GetDeviceId  }
                };
                // Button events are named with the BUTTON_CLICKED_ prefix plus the given name.
                Analytics.TrackEvent($"BUTTON_CLICKED_{eventName}", properties);
            }
            catch (Exception ex)
            {

            }
        }

        public void TrackEventCrashException(string eventType, string details)
        {
            try
            {
                var properties = new Dictionary<string, string>
                {
                    { "EVENT_TYPE", eventType },
                    { "DETAILS", details },
                    {"SYVELIA_USER_ID", $"{ec?.UserProfile?.Id.ToString()},{ec?.UserProfile?.UserName},{ec?.UserProfile?.UserType?.Name}" },
                    {"SYVELIA_SESSION", ec.SYVELIASessionId.ToString()  },
                    {"DEVICE_ID", ec.GetDeviceId  }
                };
                // Unlike the page and button events, the event name is the event type itself, with
                // no prefix.
                Analytics.TrackEvent(eventType, properties);
            }
            catch { }
        }




        public async Task ShowSimpleDialog(NotificationType notificationType, string message, string topic = null)
        {
            // A customer whose application is pending never sees the message; the busy flag is
            // cleared and the customer application flow opens at its BUSINESSPERSONAL step
            // instead.
            if (!IsCustomerApplicationPending)
            {
                IsBusy = false;
                // With no topic the heading is the enum name, so NotificationType.Error gives
                // "Error".
                var heading = topic == null ? notificationType.ToString() : topic;
                var simpleDialog = new SYVELIASimpleDialog()
                {
                    Message = message,
                    Topic = heading,
                    DialogNotificationType = notificationType
                };

                await PopupNavigation.Instance.PushAsync(simpleDialog, true);
            }
            else
            {
                IsBusy = false;
                await this.NavigationService.PushAsync<CustomerApplicationViewModel>(CustomerApplicationSteps.BUSINESSPERSONAL);
            }
        }

        /// <summary>
        /// Same popup as ShowSimpleDialog but shown every time, skipping the pending
        /// customer-application redirect.
        /// </summary>
        public async Task ShowSimpleBasicDialog(NotificationType notificationType, string message, string topic = null)
        {
            IsBusy = false;
            var heading = topic == null ? notificationType.ToString() : topic;
            var simpleDialog = new SYVELIASimpleDialog()
            {
                Message = message,
                Topic = heading,
                DialogNotificationType = notificationType
            };

            await PopupNavigation.Instance.PushAsync(simpleDialog, true);
        }


        /// <summary>
        /// Awaits only the push onto the popup stack; the returned task carries no answer from the
        /// dialog.
        /// </summary>
        public async Task ShowYesNoSimpleDialog(NotificationType notificationType, string message, string topic = null)
        {
            IsBusy = false;
            var heading = topic == null ? notificationType.ToString() : topic;
            var simpleDialog = new SYVELIAYesNoSimpleDialog()
            {
                Message = message,
                Topic = heading,
                DialogNotificationType = notificationType
            };

            await PopupNavigation.Instance.PushAsync(simpleDialog, true);
        }

        public string TrackError(Exception exc)
        {
            try
            {
                IsBusy = false;
                // A new GUID, uppercased and cut to its first five characters: "3f2a9c1e-…" gives
                // "3F2A9".
                var errorCode = Guid.NewGuid().ToString().ToUpper().Substring(0, 5);
                var property = new Dictionary<string, string>
                {
                    { "SYVELIA_ERROR_CODE", errorCode },
                    {"SYVELIA_USER_ID", $"{ec?.UserProfile?.Id.ToString()},{ec?.UserProfile?.UserName},{ec?.UserProfile?.UserType?.Name}" },
                    {"SYVELIA_SESSION", $"{ec.SYVELIASessionId.ToString()}"  },
                    {"DEVICE_ID", $"{ec.GetDeviceId}"  }
                };
                // The same code is attached to the crash report, passed to the context's logger
                // lookup and returned, so a dialog heading can be matched to its report.
                Crashes.TrackError(exc, property);
                TrackEventCrashException("ERROR", exc.ToString());
                ec.GetLoggerInstance(errorCode);
                return errorCode;
            }
            catch (Exception ex)
            {
                // Any failure while tracking yields an empty code instead of an exception.
                return string.Empty;
            }
        }

        public async Task TrackErrorShowDialog(Exception exc, string userMessage)
        {
            var errorCode = TrackError(exc);
            // The heading reads "Error Code:3F2A9", or just "Error Code:" when tracking failed;
            // the pending-customer redirect in ShowSimpleDialog still applies.
            var heading = "Error Code:" +errorCode;
            await ShowSimpleDialog(NotificationType.Error, userMessage, heading);
        }
    }
}
