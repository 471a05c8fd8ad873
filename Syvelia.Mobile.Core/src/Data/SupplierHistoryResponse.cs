namespace Syvelia.Mobile.Core.Data {
    using System;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SupplierHistoryResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierHistoryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("name", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("group", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Group { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("depot", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Depot { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplierId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> SupplierId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("country", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Country { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("currency", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Currency { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("currencyId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> CurrencyId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cost", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<double> Cost { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("effectiveDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> EffectiveDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("lastUpdatedDate", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<System.DateTime> LastUpdatedDate { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("depotId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DepotId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("statusName", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StatusName { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("statusId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> StatusId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("supplierCurrency", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SupplierCurrency { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("hasSavedPrice", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasSavedPrice { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("hasFuturePrice", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool HasFuturePrice { get; set; }
    
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.SupplierHistoryResponse" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.SupplierHistoryResponse" /> object.</returns>
        public static SupplierHistoryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierHistoryResponse>(data);
        }
    }
}
