using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomerTierReponse {
    
        [JsonProperty("customerId", NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerId { get; set; }
    
        [JsonProperty("customerName", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerName { get; set; }
    
        [JsonProperty("depotName", NullValueHandling = NullValueHandling.Ignore)]
        public string DepotName { get; set; }
    
        [JsonProperty("tierName", NullValueHandling = NullValueHandling.Ignore)]
        public string TierName { get; set; }
    
        [JsonProperty("tierId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TierId { get; set; }
    
        [JsonProperty("amount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public double Amount { get; set; }
    
        [JsonProperty("customerStatusId", NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerStatusId { get; set; }
    
        [JsonProperty("isPrepaid", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPrepaid { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomerTierReponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerTierReponse>(data);
        }
    
    }
}
