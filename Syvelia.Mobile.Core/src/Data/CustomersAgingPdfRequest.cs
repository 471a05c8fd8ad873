using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomersAgingPdfRequest {
    
        [JsonProperty("base64", NullValueHandling = NullValueHandling.Ignore)]
        public string Base64 { get; set; }
    
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int UserId { get; set; }
    
        [JsonProperty("minPercentage", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MinPercentage { get; set; }
    
        [JsonProperty("minAmount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double MinAmount { get; set; }
    
        [JsonProperty("foreignCurrency", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ForeignCurrency { get; set; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomersAgingPdfRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomersAgingPdfRequest>(data);
        }
    
    }
}
