namespace Syvelia.Mobile.Core.Data {
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SubmitPricingRequest
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SubmitPricingRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("depotIds", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<int> DepotIds { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("subject", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Subject { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("message", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Message { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("priceSendTo", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumPriceSendTo PriceSendTo { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("priceSendSchedule", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public EnumPriceSendSchedule PriceSendSchedule { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SubmitPricingRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SubmitPricingRequest>(data);
        }
    }
}
