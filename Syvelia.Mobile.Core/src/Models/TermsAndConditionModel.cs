/*
 * Declares an empty model class with no members or behavior.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class TermsAndConditionModel
    {
       
    }
}
