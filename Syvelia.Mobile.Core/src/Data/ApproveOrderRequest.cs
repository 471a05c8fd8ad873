using System.Collections.Generic;
using Newtonsoft.Json;

namespace Syvelia.Mobile.Core.Data
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApproveOrderRequest 
    {
        [JsonProperty("orderId", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<int> OrderId { get; set; } = new System.Collections.Generic.List<int>();
        
        [JsonProperty("userId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int UserId { get; set; }
        
        [JsonProperty("manualApproval", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool ManualApproval { get; set; }
        

        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        public static ApproveOrderRequest FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApproveOrderRequest>(data);
        }

    }

}
