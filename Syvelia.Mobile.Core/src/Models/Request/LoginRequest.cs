/*
 * Groups login credentials, a remember-me flag and an IP address into one request.
 */
namespace Syvelia.Mobile.Core.Models.Request
{
    public class LoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool RememberMe { get; set; }
        public string IPAddress { get; set; }
    }
}
