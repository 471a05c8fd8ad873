/*
 * Wraps one token string in an object whose property is named token.
 */
namespace Syvelia.Mobile.Core.Models.Dto
{
    public class TokenDto
    {
        public string token { get; set; }
    }
}
