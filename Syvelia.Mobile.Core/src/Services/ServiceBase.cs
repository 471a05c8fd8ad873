/*
 * Base class for the services: its constructor pulls the API client, the mapper and ec from
 * ViewModelLocator, so those must be registered before any service is built. The analytics helpers
 * send events tagged with user, session and device fields, and each one swallows its own failures
 * so tracking does not stop the caller. HandleServicesError is the shared catch path: it records
 * the error, then turns known exception types and HTTP status codes into a ServiceException
 * carrying a suggested Action. Most branches throw that exception themselves; callers write throw
 * await HandleServicesError(e), so the returned ones get thrown by the caller.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.ViewModels.Base;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;

namespace Syvelia.Mobile.Core.Services
{
    public class ServiceBase
    {
        public readonly IApiClient ApiClient;
        public readonly IAutoMappingService PropertyMapper;
        public ExcecutionContext ec;
        /// <summary>
        /// Resolved anew on every read rather than stored, so each access goes through
        /// ViewModelLocator.
        /// </summary>
        public CacheService CachingService => ViewModelLocator.Resolve<CacheService>();

        public ServiceBase()
        {
            ApiClient = ViewModelLocator.Resolve<IApiClient>();
            PropertyMapper = ViewModelLocator.Resolve<IAutoMappingService>();
            ec = ViewModelLocator.Resolve<ExcecutionContext>();
        }

        /// <summary>
        /// Returns a fresh five-character code for the error, or an empty string if building the
        /// event fails, for example when ec is null and reading ec.SYVELIASessionId throws.
        /// </summary>
        public string TrackError(Exception exc)
        {
            try
            {
                string syveliaErrorCode = Guid.NewGuid().ToString().ToUpper().Substring(0, 5);

                var info = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "SYVELIA_ERROR_CODE",  syveliaErrorCode},
                    {"SYVELIA_USER_ID",  ec?.UserProfile?.Id.ToString()+ "," +
                    ec?.UserProfile?.UserName + "," +
                    ec?.UserProfile?.UserType?.Name },
                    {"SYVELIA_SESSION", ec.SYVELIASessionId.ToString() },
                    {"DEVICE_ID", ec.GetDeviceId }
                };

                // Sends the full exception text, stack trace included, as an ERROR event.
                TrackEventCrashException("ERROR", exc.ToString());
                return syveliaErrorCode;
            }
            catch
            {
                return string.Empty;
            }
        }

        public void TrackEventButtonClick(string eventName)
        {
            try
            {
                // SYVELIA_USER_ID joins the id, user name and user type name with commas, and
                // missing parts become empty, so a null profile gives ",,".
                var info = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"SYVELIA_USER_ID",  ec?.UserProfile?.Id.ToString()+ "," +
                    ec?.UserProfile?.UserName + "," +
                    ec?.UserProfile?.UserType?.Name },
                    {"EVENT_TYPE",  "BUTTON_CLICK"},
                    {"SYVELIA_SESSION", ec.SYVELIASessionId.ToString() },
                    {"DEVICE_ID", ec.GetDeviceId }
                };

                // The event name carries the given name, e.g. "Save" becomes BUTTON_CLICKED_Save.
                Analytics.TrackEvent("BUTTON_CLICKED_" + eventName, info);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// eventType serves both as the event name and as the EVENT_TYPE property.
        /// </summary>
        public void TrackEventCrashException(string eventType, string details)
        {
            try
            {
                var info = new System.Collections.Generic.Dictionary<string, string>
                {
                    {"EVENT_TYPE",  eventType},
                    {"DETAILS",  details},
                    {"SYVELIA_USER_ID",  ec?.UserProfile?.Id.ToString()+ "," +
                    ec?.UserProfile?.UserName + "," +
                    ec?.UserProfile?.UserType?.Name },
                    {"SYVELIA_SESSION", ec.SYVELIASessionId.ToString() },
                    {"DEVICE_ID", ec.GetDeviceId }
                };

                Analytics.TrackEvent(eventType, info);
            }
            catch
            { }
        }

        /// <summary>
        /// Maps transport layer errors to user visible service exceptions
        /// </summary>
        /// <param name="exception">The exception thrown by the service</param>
        /// <returns>Returns a language resolved Service Exception which can be shown to the user</returns>
        internal async Task<ServiceException> HandleServicesError(Exception exception)
        {
            // Only one level is unwrapped: when an inner exception exists, it is what gets
            // tracked, matched and, by default, rethrown.
            Exception exc = exception.InnerException == null ? exception : exception.InnerException;
            TrackError(exc);

            switch (exc)
            {
                // Returned, not thrown, with SUPPRESS_ERROR, and the caller's throw raises it.
                // This case must stay above the InvalidOperationException case, because
                // ObjectDisposedException derives from it and cases match in order.
                case ObjectDisposedException _:
                    return new ServiceException("HTTPClient already disposed", exc)
                    {
                        Action = ServiceExceptionActions.SUPPRESS_ERROR
                    };

                case ApiException a:
                    int httpStatusCode = a.StatusCode;
                    // Lack of internet is checked before the status code, so any ApiException
                    // while offline becomes the connection message.
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        throw new ServiceException("Error connecting to SYVELIA services. Please check your internet connection and try again.", exc) { Action = ServiceExceptionActions.SHOW_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    if (httpStatusCode == 401)
                    {
                        // With a stored auth token, a 401 triggers a fresh Login using the last
                        // login request, then throws RETRY_ACTION so the caller can repeat the
                        // call. Without a token, the 401 is treated as bad credentials. If Login
                        // itself throws, that exception escapes instead.
                        if (!string.IsNullOrEmpty(ec.AuthToken))
                        {
                            var identityService = ViewModelLocator.Resolve<IIdentityService>();
                            await identityService.Login(
                                                    ec.LastLoginRequest.Username,
                                                    ec.LastLoginRequest.Password,
                                                    true);
                            throw new ServiceException("Token Expired(401)", exc) { Action = ServiceExceptionActions.RETRY_ACTION, HttpStatusCode = httpStatusCode };
                        }
                        else
                            throw new ServiceException(Resx.AppResources.SYVELIAIncorrectCredentials, exc) { Action = ServiceExceptionActions.SHOW_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    else if (httpStatusCode == 400)
                    {
                        throw new ServiceException("Bad request.(400)", exc)
                        { Action = ServiceExceptionActions.SUPPRESS_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    else if (httpStatusCode == 204)
                    {
                        // 204 is the only status code that is returned rather than thrown.
                        return new ServiceException("No Content.(204)", exc)
                        { Action = ServiceExceptionActions.SUPPRESS_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    else if (httpStatusCode == 503)
                    {
                        throw new ServiceException("SYVELIA services unavailable. Please try again later.(503)", exc) { Action = ServiceExceptionActions.SHOW_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    else if (httpStatusCode == 403)
                    {
                        throw new ServiceException("Access forbidden(403)", exc) { Action = ServiceExceptionActions.SHOW_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    else if (httpStatusCode == 409)
                    {
                        throw new ServiceException("A duplicate error occurred.(409)", exc) { Action = ServiceExceptionActions.SHOW_ERROR, HttpStatusCode = httpStatusCode };
                    }
                    else
                        throw new ServiceException("Unkown error.(" + httpStatusCode + ")", exc) { Action = ServiceExceptionActions.SUPPRESS_ERROR, HttpStatusCode = httpStatusCode };
                // Offline gives SHOW_ERROR, while online means an unstable link and RETRY_ACTION.
                // No HttpStatusCode is set here or in the later cases, so it stays 0.
                case System.Net.Sockets.SocketException s:
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        throw new ServiceException("Error connecting to SYVELIA services. Please check your internet connection and try again.", exc) { Action = ServiceExceptionActions.SHOW_ERROR };
                    }
                    throw new ServiceException("Your internet connection is unstable. Please try again.", exc) { Action = ServiceExceptionActions.RETRY_ACTION };

                case System.Threading.Tasks.TaskCanceledException _:
                    throw new ServiceException("Task Cancelled", exc) { Action = ServiceExceptionActions.SUPPRESS_ERROR };

                // The same online and offline split as for sockets, but the actions are reversed
                // in order of the check: online retries, offline shows the error.
                case HttpRequestException _:
                    if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                    {
                        throw new ServiceException("An error occurred connecting to SYVELIA services. Please try again.", exc) { Action = ServiceExceptionActions.RETRY_ACTION };
                    }
                    else
                    {
                        throw new ServiceException("An error occurred connecting to SYVELIA services. Please check your internet connection and try again.", exc) { Action = ServiceExceptionActions.SHOW_ERROR };
                    }

                case InvalidOperationException _:
                    throw new ServiceException("Invalid Operation", exc) { Action = ServiceExceptionActions.SUPPRESS_ERROR };

                case ArgumentNullException _:
                    throw new ServiceException("Argument Null", exc) { Action = ServiceExceptionActions.SUPPRESS_ERROR };

                default:
                    // Other exception types are rethrown unchanged, so callers see the unwrapped
                    // exception rather than a ServiceException.
                    throw exc;
            }
        }
    }

    /// <summary>
    /// Carries the suggested Action and, for HTTP cases, the status code; both are set by object
    /// initializers after construction.
    /// </summary>
    public class ServiceException : Exception
    {
        public ServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Service recommended action to the View Model
        /// </summary>
        public ServiceExceptionActions Action { get; set; }

        /// <summary>
        /// Optional http status code received from the server
        /// </summary>
        public int HttpStatusCode { get; set; }
    }
}
