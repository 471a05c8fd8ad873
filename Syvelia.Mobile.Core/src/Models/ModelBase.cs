/*
 * Empty class with only a parameterless constructor and no other members.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class ModelBase
    {
        public ModelBase()
        {
        }
    }
}
