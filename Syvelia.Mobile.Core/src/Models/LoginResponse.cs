/*
 * Carries a single token string, with no other data or behaviour.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class LoginResponse
    {
        public string Token { get; set; }
    }
}
