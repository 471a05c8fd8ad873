using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomerTierReportRequest {
    
        [JsonProperty("customerId", NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerId { get; set; }
    
        [JsonProperty("isPrepaid", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsPrepaid { get; set; }
    
        [JsonProperty("statusId", NullValueHandling = NullValueHandling.Ignore)]
        public int? StatusId { get; set; }
    
        [JsonProperty("pageNumber", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageNumber { get; set; }
    
        [JsonProperty("countPerPage", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CountPerPage { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomerTierReportRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerTierReportRequest>(data);
        }
    
    }
}
