/*
 * Defines three constant string keys, each equal to its own name.
 */
namespace Syvelia.Mobile.Core.ViewModels.Base
{
    public class MessageKeys
    {
        public const string AddProduct = "AddProduct";
        public const string Filter = "Filter";
        public const string ChangeTab = "ChangeTab";
    }
}
