namespace Syvelia.Mobile.Core.Data {
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SupplierLookupResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierLookupResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("supplierId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SupplierId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplierName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupplierName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplierCurrencyUmoId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> SupplierCurrencyUmoId { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SupplierLookupResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierLookupResponse>(data);
        }
    }
}
