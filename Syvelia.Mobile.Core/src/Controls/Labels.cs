using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// A tab's badge: a label whose look comes from the tab template (text, text and background colour).
    /// </summary>
    public class Badge : Label
    {
    }

    /// <summary>
    /// A label on a rounded background; its look comes from its style (ValidationEntryErrorStyle).
    /// </summary>
    public class RoundedLabel : Label
    {
    }
}
