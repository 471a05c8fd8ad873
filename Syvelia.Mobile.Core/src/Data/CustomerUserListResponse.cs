using System.Collections.Generic;

using Newtonsoft.Json;


namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public partial class CustomerUserListResponse {
    
        [JsonProperty("users", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<UserResponse> Users { get; set; }
    
        [JsonProperty("pageNumber", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int PageNumber { get; set; }
    
        [JsonProperty("countPerPage", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int CountPerPage { get; set; }
    
        [JsonProperty("totalCount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int TotalCount { get; set; }


        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static CustomerUserListResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<CustomerUserListResponse>(data);
        }
    
    }
}
