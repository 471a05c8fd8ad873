/*
 * A plain data holder that pairs an agreement id with its body text.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class AgreementModel
    {
        public int AgreementId { get; set; }
        public string AgreementBody { get; set; }
    }
}
