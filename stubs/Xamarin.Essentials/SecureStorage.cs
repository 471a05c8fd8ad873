// Stand-in for Xamarin.Essentials.SecureStorage: values kept in securestorage.json in the host's data folder.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Values are stored unencrypted in a JSON file, whereas Essentials uses the platform keychain
    /// or keystore.
    /// </summary>
    public static class SecureStorage
    {
        static readonly KeyValueFile Store = new KeyValueFile("securestorage.json");

        public static Task<string> GetAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            return Task.FromResult(Store.Get(key));
        }

        public static Task SetAsync(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            Store.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => Store.Remove(key);
    }
}
