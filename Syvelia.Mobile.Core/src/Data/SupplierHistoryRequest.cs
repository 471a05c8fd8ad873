namespace Syvelia.Mobile.Core.Data {
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SupplierHistoryRequest
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierHistoryRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("supplierId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SupplierId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("depotId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DepotId { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SupplierHistoryRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierHistoryRequest>(data);
        }
    }
}
