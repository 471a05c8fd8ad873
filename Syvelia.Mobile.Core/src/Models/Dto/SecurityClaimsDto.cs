/*
 * Holds claim values read by name. sub, jti and exp are standard JWT claim names; exp is kept as a
 * string and CellNo as an int.
 */
namespace Syvelia.Mobile.Core.Models.Dto
{
    public class SecurityClaimsDto
    {
        public string sub { get; set; }
        public string jti { get; set; }
        public string Username { get; set; }
        public string Id { get; set; }
        public string UsertypeId { get; set; }
        public int CellNo { get; set; }
        public string LastName { get; set; }
        public string exp { get; set; }
        public string CustomerId { get; set; }
    }
}
