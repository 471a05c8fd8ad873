/*
 * Keeps a device's push token in secure storage and later sends it to the server. PersistPushToken
 * writes the token, device id and platform under three fixed keys, and RegisterToken reads the
 * same keys back, so it can only post after PersistPushToken has run. RegisterToken posts only
 * once a user profile with a positive id exists. Any failure in RegisterToken goes through
 * HandleServicesError, whose result is rethrown.
 */
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Syvelia.Mobile.Core.Services
{
    public class PushNotificationService : ServiceBase
    {
        public async Task PersistPushToken(PushNotificationToken detail)
        {
            var token = detail.Token;
            var platform = detail.PlatForm;
            var deviceId = detail.DeviceId;

            await SecureStorage.SetAsync("push_token", token);
            await SecureStorage.SetAsync("device_id", deviceId);
            // The platform is stored as the enum name so that RegisterToken can parse it back with
            // Enum.Parse.
            await SecureStorage.SetAsync("push_platform", platform.ToString());
        }

        public async Task RegisterToken()
        {
            try
            {
                // A null profile or an id of zero or less skips registration silently, and nothing
                // is thrown.
                if (ec?.UserProfile?.Id > 0)
                {
                    var token = await SecureStorage.GetAsync("push_token");
                    var platform = await SecureStorage.GetAsync("push_platform");
                    var deviceId = await SecureStorage.GetAsync("device_id");
                    if (!string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(platform) && !string.IsNullOrEmpty(deviceId))
                    {
                        // A stored value that is not a Platform name makes Enum.Parse throw, which
                        // ends in the catch below.
                        Platform enumPlatform = (Platform)Enum.Parse(typeof(Platform), platform);
                        if (!string.IsNullOrWhiteSpace(token) && !string.IsNullOrWhiteSpace(platform))
                        {
                            PushNotificationMobileRegistration detail = new PushNotificationMobileRegistration
                            {
                                PlatForm = enumPlatform.ToString(),
                                DeviceId = deviceId,
                                Token = token,
                                UserId = ec.UserProfile.Id
                            };
                            await ApiClient.PostPushNotificationMobileRegistrationAsync(detail);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw await HandleServicesError(exc);
            }
        }
    }

    public class PushNotificationToken
    {
        public string Token { get; set; }
        public string DeviceId { get; set; }
        public Platform PlatForm { get; set; }
    }
}
