// Stand-in for UXDivers.Grial's Translate markup extension: the text for a key from the app's string
// resources, which the app puts in Application.Current.Resources["DefaultStringResources"] (an
// instance of its strongly typed resx class). Gives the key itself when no text is found.
using System;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UXDivers.Grial
{
    [ContentProperty("Key")]
    public class Translate : IMarkupExtension<string>
    {
        const BindingFlags StaticMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        public string Key { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            if (Key == null)
                return null;

            object resources = null;
            if (Application.Current?.Resources.TryGetValue("DefaultStringResources", out resources) != true || resources == null)
                return Key;

            var type = resources.GetType();
            var property = type.GetProperty(Key, StaticMember);
            if (property != null && property.PropertyType == typeof(string) && property.GetValue(null) is string text)
                return text;

            if (type.GetProperty("ResourceManager", StaticMember)?.GetValue(null) is ResourceManager manager
                && manager.GetString(Key) is string managed)
                return managed;

            return Key;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
