/*
 * Wraps a single flag, HasVoucher, in an otherwise empty class.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class Voucher
    {
        public Voucher()
        {
        }
        public bool HasVoucher { get; set; }
    }
}
