namespace Syvelia.Mobile.Core.Data {
    using System;
    using Newtonsoft.Json;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierSaveDto {
        [Newtonsoft.Json.JsonPropertyAttribute("depotId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DepotId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplierId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int SupplierId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("effectiveDate", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime EffectiveDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cost", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double Cost { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("statusId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int StatusId { get; set; }
    
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public static SupplierSaveDto FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierSaveDto>(data);
        }
    }
}
