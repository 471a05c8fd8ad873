/*
 * Starts App Center crash and analytics reporting for the current environment, then reports errors
 * and events tagged with user, session and device details. The context is resolved once in the
 * constructor and read by both methods. TrackError sends the exception to Crashes, repeats it as
 * an "ERROR" analytics event, and returns a short code.
 */
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Syvelia.Mobile.Core.Services;

namespace Syvelia.Mobile.Core.ViewModels.Base
{
	public class AppCenterBase
    {

        /// <summary>
        /// Both tracking methods read user, session and device details from here.
        /// </summary>
        private protected ExcecutionContext ec;
		public AppCenterBase()
		{
            this.ec = ViewModelLocator.Resolve<ExcecutionContext>();

            // Production is checked before UAT, so if both flags are set, the production
            // configuration is used.
            if (ec.IsProduction)
            {
                AppCenter.Start("ios=PRD_IOS_APP_SECRET;android=PRD_ANDROID_APP_SECRET;", typeof(Analytics), typeof(Crashes));
            }
            else if (ec.IsUAT)
            {
                AppCenter.Start("android=UAT_ANDROID_APP_SECRET;", typeof(Analytics), typeof(Crashes));
            }
            else
            {
                AppCenter.Start("ios=DEV_IOS_APP_SECRET;android=DEV_ANDROID_APP_SECRET;", typeof(Analytics), typeof(Crashes));
            }
        }

        public string TrackError(System.Exception exc)
        {
            try
            {
                // Takes the first five characters of an uppercased GUID, e.g. "3F9A1"; codes are
                // not guaranteed unique.
                var id = System.Guid.NewGuid().ToString().ToUpper().Substring(0, 5);                
                // A missing profile gives ",," for the user entry rather than an exception.
                var data = new Dictionary<string, string> {
                    { "SYVELIA_ERROR_CODE", id },
                    { "SYVELIA_USER_ID", ec?.UserProfile?.Id + "," + ec?.UserProfile?.UserName + "," + ec?.UserProfile?.UserType?.Name },
                    { "SYVELIA_SESSION",ec.SYVELIASessionId.ToString()},
                    { "DEVICE_ID",ec.GetDeviceId }
                };
                Crashes.TrackError(exc, data);
                TrackEventCrashException("ERROR", exc.ToString());
                return id;
            }
            catch
            {
                // Any failure while building or sending the report gives an empty string instead
                // of a code.
                return System.String.Empty;
            }
        }

        public void TrackEventCrashException(string eventType, string details)
        {
            try
            {
                var data = new Dictionary<string, string> {
                    { "EVENT_TYPE", eventType },
                    { "DETAILS", details },
                    { "SYVELIA_USER_ID", ec?.UserProfile?.Id + "," + ec?.UserProfile?.UserName + "," + ec?.UserProfile?.UserType?.Name},
                    { "SYVELIA_SESSION",ec.SYVELIASessionId.ToString()},
                    { "DEVICE_ID",ec.GetDeviceId }
                };
                // Exceptions here are swallowed, so tracking never throws to the caller.
                Analytics.TrackEvent(eventType, data);
            }
            catch { }
        }
    }
}
