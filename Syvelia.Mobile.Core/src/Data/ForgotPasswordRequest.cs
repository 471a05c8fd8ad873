using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Http.Headers;

#pragma warning disable 1591
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ForgotPasswordRequest 
    {
        [JsonProperty("username", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Username { get; set; }
    
        [JsonProperty("email", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public string Email { get; set; }
    
        [JsonProperty("useOtp", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool UseOtp { get; set; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ForgotPasswordRequest FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ForgotPasswordRequest>(data);
        }
    }
}
