// Stand-in for Xamarin.Essentials.Preferences (the string values the app uses): kept in preferences.json in
// the host's data folder.
namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly KeyValueFile Store = new KeyValueFile("preferences.json");

        public static string Get(string key, string defaultValue) => Store.Get(key) ?? defaultValue;

        public static void Set(string key, string value)
        {
            if (value == null)
                Store.Remove(key);
            else
                Store.Set(key, value);
        }
    }
}
