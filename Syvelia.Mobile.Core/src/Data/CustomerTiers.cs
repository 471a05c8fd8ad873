using System.Collections.Generic;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomerTiers {
    
        [JsonProperty("tierId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TierId { get; set; }
    
        [JsonProperty("customerIds", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<int> CustomerIds { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomerTiers FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerTiers>(data);
        }
    
    }
}
