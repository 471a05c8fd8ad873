/*
 * Plain pairing of an integer Id with a Name string, without any behaviour.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class LookupModel
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }
}
