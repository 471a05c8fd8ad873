/*
 * An empty class with no members that holds no depot data itself.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class DepotsModel
    {
    }
}
