/*
 * A plain id and description pair with no change notifications.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class OrderDirection
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
