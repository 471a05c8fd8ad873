/*
 * Plain data holder pairing a CustomerApplicationSteps value with a source string, with no
 * behaviour.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class InitCustomerApplication
    {
        public InitCustomerApplication()
        {
        }

        public CustomerApplicationSteps Step { get; set; }
        public string Source { get; set; }
    }
}
