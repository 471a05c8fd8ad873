using System;
using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class AuthResponse 
    {
        [JsonProperty("token", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Token { get; set; }
        
        [JsonProperty("expires", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTime Expires { get; set; }
        
        [JsonProperty("acceptedTermsAndConditions", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool AcceptedTermsAndConditions { get; set; }
        

        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static AuthResponse FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AuthResponse>(data);
        }

    }

}
