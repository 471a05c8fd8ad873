namespace Syvelia.Mobile.Core.Data {
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SupplierSaveRequest
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierSaveRequest {
        [Newtonsoft.Json.JsonPropertyAttribute("submit", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Submit { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("suppliersCosts", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<SupplierSaveDto> SuppliersCosts { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SupplierSaveRequest FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierSaveRequest>(data);
        }
    }
}
