using System.Collections.Generic;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomersAgingSendRequest {
    
        [JsonProperty("accounts", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<AgeAccount> Accounts { get; set; }
    
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int UserId { get; set; }
    
        [JsonProperty("agingEmailNotificationType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public AgingEmailNotificationType AgingEmailNotificationType { get; set; }
    
        [JsonProperty("ccEmail", NullValueHandling = NullValueHandling.Ignore)]
        public string CcEmail { get; set; }
    
        [JsonProperty("foreignCurrency", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ForeignCurrency { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomersAgingSendRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomersAgingSendRequest>(data);
        }
    
    }
}
