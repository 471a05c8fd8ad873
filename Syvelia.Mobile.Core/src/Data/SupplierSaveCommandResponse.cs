namespace Syvelia.Mobile.Core.Data {
    using System;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// SupplierSaveCommandResponse
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "10.3.1.0 (Newtonsoft.Json v12.0.0.0)")]
    public class SupplierSaveCommandResponse {
        [Newtonsoft.Json.JsonPropertyAttribute("messageId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid MessageId { get; set; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("result", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public SupplierSaveResponse Result { get; set; }
    
        /// <returns>A JSON representation of the <see cref="T:Syvelia.Mobile.Core.Data.SupplierSaveCommandResponse" /> object.</returns>
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        
        /// <param name="data">The JSON string.</param>
        /// <returns>The deserialized <see cref="T:Syvelia.Mobile.Core.Data.SupplierSaveCommandResponse" /> object.</returns>
        public static SupplierSaveCommandResponse FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SupplierSaveCommandResponse>(data);
        }
    }
}
