namespace Syvelia.Mobile.Core.Data {
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SupplierHistoryQueryResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierHistoryQueryResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.List<SupplierHistoryResponse> Result { get; set; }
    
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.SupplierHistoryQueryResponse" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.SupplierHistoryQueryResponse" /> object.</returns>
        public static SupplierHistoryQueryResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierHistoryQueryResponse>(data);
        }
    }
}
